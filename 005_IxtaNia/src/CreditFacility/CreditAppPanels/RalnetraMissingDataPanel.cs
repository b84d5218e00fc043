/*
 * Shows the contact, income, banking and identification fields of a credit application, fills them
 * from the controller's stored values, and writes them back after validation. The constructor runs
 * InitializeComponent and then InitializePanels. For each group, the initializer reads label texts
 * from the controller and hides every sub-panel whose label is empty. It hides the whole group
 * when all its sub-panels are hidden, preloads stored values of the expected type, and registers
 * controls with the shared ControlValidationHandler. ValidatePanel only checks the fields.
 * ApplyCreditAppValues checks them with errors forced on and, only when every check passes, copies
 * each group's control values into the controller through SetField. GetPanelValues reads the same
 * controls into a dictionary without validating.
 */
using IxtaNia.Ralnetra;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels {
	internal partial class RalnetraMissingDataPanel : UserControl, ICreditApplicationPanel {

		/// <summary>
		/// Message texts shown beside controls through SetError, so they appear only while
		/// _setErrors is true; the validation result does not depend on whether they are shown.
		/// </summary>
		public const string Err_Age = "Age must be between 18 and 105.";
		public const string Err_RoutingNumber = "Routing Number must be 9 digits.";
		public const string Err_LastPayDate = "Last Payday must be in the past.";
		public const string Err_NextPayDate = "Next Payday must be in the future.";
		/// <summary>
		/// Format string filled by ValidateUniqueness with two labels; with labels "A" and "B" it
		/// reads "A and B should not match each other."
		/// </summary>
		public const string Err_Unique = "{0} and {1} should not match each other.";
		public const string Err_MinPaycheck = "Paycheck Amount must be at least {0}.";
		/// <summary>
		/// Placed on both date pickers by ValidateDaysBetweenPaychecks when the day gap between the
		/// paydates falls outside the range for the selected pay frequency.
		/// </summary>
		public const string Err_PayInterval = "Time between paychecks doesn't match pay frequency.";
		public const string Err_LastPayBeforeHire = "Last Payday cannot be before Hire Date.";
		public const string Err_LastPayBeforeBirth = "Last Payday cannot be before Date of Birth.";
		public const string Err_HireBeforeBirth = "Hire Date cannot be before Date of Birth.";

		/// <summary>
		/// Returned by ToString as the panel's display name.
		/// </summary>
		private string panelName = "Additional Data";
		/// <summary>
		/// Supplies field values and label texts, and receives SetField writes; an empty label text
		/// for a field is what hides that field's controls.
		/// </summary>
		private CreditApplicationController _creditAppController;
		/// <summary>
		/// Handed only to SensitiveDataFieldHandler in InitializeSensitiveDataFields.
		/// </summary>
		private CardReaderMgr _cardReaderMgr;
		/// <summary>
		/// Computed once at the end of InitializePanels, so HasVisibleFields does not reflect
		/// visibility changes made later.
		/// </summary>
		private bool _hasVisibleFields;
		/// <summary>
		/// Holds the last value passed to SetPanelShown.
		/// </summary>
		private bool _shown;
		/// <summary>
		/// Gates SetError. It starts true; ValidatePanel overwrites it with its argument and keeps
		/// that value, while ApplyCreditAppValues forces it true for one validation pass and then
		/// restores it.
		/// </summary>
		private bool _setErrors = true;
		/// <summary>
		/// Created in InitializePanels before any group initializer runs, because each initializer
		/// registers its controls with it.
		/// </summary>
		private ControlValidationHandler _controlValidationHandler;
		private SensitiveDataFieldHandler _sensitiveDataHandler;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="creditAppController">Credit Application Controller</param>
		/// <param name="cardReaderMgr">Card Reader Manager</param>
		public RalnetraMissingDataPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr) {
			// Both references must be stored before InitializePanels runs, since every initializer
			// reads the controller and the sensitive-field setup takes the card reader manager.
			this._creditAppController = creditAppController;
			this._cardReaderMgr = cardReaderMgr;
			InitializeComponent();
			// Places the control exposed by txtAccountNumber.Mask in the same TopDown flow panel
			// as the account box; this must follow InitializeComponent, which creates both the
			// panel and the box.
			this.panelAccountNumber.Controls.Add(this.txtAccountNumber.Mask);
			this.InitializePanels();
		}

		/// <summary>
		/// Initialize Panel stuff
		/// </summary>
		private void InitializePanels() {
			// The ErrorProvider from the designer is shared, so the handler's marks and this
			// class's SetError marks land on the same provider and are cleared together by
			// errors.Clear.
			_controlValidationHandler = new ControlValidationHandler(errors);
			this.InitializeContactPanel();
			this.InitializeIncomePanel();
			this.InitializeBankingPanel();
			this.InitializeIdentificationPanel();
			InitializeSensitiveDataFields();
			// True when at least one group is still visible after the label checks; if all four
			// groups were hidden because every label text came back empty, HasVisibleFields
			// returns false.
			this._hasVisibleFields = this.grpContact.Visible ||
					this.grpIncome.Visible ||
					this.grpBanking.Visible || 
					this.grpIdentification.Visible;
		}

		/// <summary>
		/// Initialize the income panel
		/// </summary>
		private void InitializeIncomePanel() {
			// With no controller the income group keeps its designer state and none of its
			// controls are registered for validation.
			if (this._creditAppController != null) {
				CreditAppFieldId payFreqFieldId = CreditAppFieldId.PAY_FREQUENCY;
				CreditAppFieldId directDepositFieldId = CreditAppFieldId.DIRECT_DEPOSIT;
				CreditAppFieldId lastPaydateFieldId = CreditAppFieldId.LAST_PAYDAY;
				CreditAppFieldId nextPaydateFieldId = CreditAppFieldId.NEXT_PAYDAY;
                CreditAppFieldId incomeSourceFieldId = CreditAppFieldId.INCOME_SOURCE;
                CreditAppFieldId monthlyGrossIncomeFieldId = CreditAppFieldId.MONTHLY_GROSS_INCOME;

                // Stored values arrive as plain objects; each one below is applied only if it has
                // the expected runtime type, and null or any other type leaves the control at its
                // designer default.
                object payFrequency = this._creditAppController.GetField(payFreqFieldId).GetValue();
				object directDeposit = this._creditAppController.GetField(directDepositFieldId).GetValue();
				object lastPaydate = this._creditAppController.GetField(lastPaydateFieldId).GetValue();
				object nextPaydate = this._creditAppController.GetField(nextPaydateFieldId).GetValue();
                object incomeSource = this._creditAppController.GetField(incomeSourceFieldId).GetValue();
                object monthlyGrossIncome = this._creditAppController.GetField(monthlyGrossIncomeFieldId).GetValue();

                this.lblPayFrequency.Text = this._creditAppController.GetLabelText(payFreqFieldId);
				this.chkDirectDeposit.Text = this._creditAppController.GetLabelText(directDepositFieldId);
				this.lblLastPaydate.Text = this._creditAppController.GetLabelText(lastPaydateFieldId);
				this.lblNextPaydate.Text = this._creditAppController.GetLabelText(nextPaydateFieldId);
                this.lblIncomeSource.Text = this._creditAppController.GetLabelText(incomeSourceFieldId);
                this.lblMonthlyGross.Text = this._creditAppController.GetLabelText(monthlyGrossIncomeFieldId);

                // The lists are filled before the preload so that the Text assignments below can
                // match an entry. The order of PayFrequenciesText also fixes the SelectedIndex
                // that ValidatePayDates switches on.
                listIncomeSource.Items.AddRange(SecurePostRalnetraCreditApp.IncomeSourcesText);
                listPayFrequency.Items.AddRange(SecurePostRalnetraCreditApp.PayFrequenciesText);

                // An empty label text for a field hides that field's sub-panel; the same rule
                // repeats for each income field.
                if (this.lblPayFrequency.Text == string.Empty) {
					this.panelPayFrequency.Visible = false;
				}

				if (this.chkDirectDeposit.Text == string.Empty) {
					this.chkDirectDeposit.Visible = false;
				}

				if (this.lblLastPaydate.Text == string.Empty) {
					this.panelLastPayday.Visible = false;
				}

				if (this.lblNextPaydate.Text == string.Empty) {
					this.panelNextPayday.Visible = false;
				}

                if (this.lblIncomeSource.Text == string.Empty) {
                    this.panelIncomeSource.Visible = false;
                }

                if (this.lblMonthlyGross.Text == string.Empty) {
                    this.panelMonthlyGrossGroup.Visible = false;
                }

                if (payFrequency != null && payFrequency is string) {
					listPayFrequency.Text = payFrequency.ToString();
				}

				if (directDeposit != null && directDeposit is bool) {
					chkDirectDeposit.Checked = (bool)directDeposit;
				}

                // Only an int value is shown, formatted with no decimals; for example 2500 becomes
                // "2500", displayed before the fixed ".00" label.
                if (monthlyGrossIncome != null && monthlyGrossIncome is int) {
                    txtMonthlyGrossIncome.Text = ((int)monthlyGrossIncome).ToString("0");
                }

                if (incomeSource != null && incomeSource is string) {
                    listIncomeSource.Text = incomeSource.ToString();
                }

                // Builds the abbreviated day name followed directly by the month/day/year digits,
                // with no separator, and assigns it as the picker's Text.
                if (lastPaydate != null && lastPaydate is DateTime) {
					DateTime lastpaydateDt = (DateTime)lastPaydate;
					dateTimeLastPaydate.Text = lastpaydateDt.ToString("ddd") + lastpaydateDt.ToString("MM/dd/yyyy");
				}

				if (nextPaydate != null && nextPaydate is DateTime) {
					DateTime nextPaydateDt = (DateTime)nextPaydate;
					dateTimeNextPaydate.Text = nextPaydateDt.ToString("ddd") + nextPaydateDt.ToString("MM/dd/yyyy");
				}

				// The group is hidden only when all six of its parts are hidden; a single visible
				// part keeps the group box visible.
				if (!panelPayFrequency.Visible && 
					!chkDirectDeposit.Visible && 
					!panelLastPayday.Visible && 
					!panelNextPayday.Visible && 
					!panelIncomeSource.Visible &&
					!panelMonthlyGrossGroup.Visible) {
					this.grpIncome.Visible = false;
				}

                // Income source, pay frequency and monthly income go through the validation
                // handler. The two date pickers are checked instead by ValidateIncomeGroup and
                // ValidatePayDates.
                this._controlValidationHandler.AddValidationItem(listIncomeSource, 
                    listIncomeSource,
                    this._creditAppController.GetField(incomeSourceFieldId),
                    ControlValidationHandler.ValidateOption.STRING);

                this._controlValidationHandler.AddValidationItem(listPayFrequency,
                    listPayFrequency,
                    this._creditAppController.GetField(payFreqFieldId),
                    ControlValidationHandler.ValidateOption.STRING);

                // Monthly income is registered with the INT option, while every other registered
                // control in this class uses STRING.
                this._controlValidationHandler.AddValidationItem(txtMonthlyGrossIncome,
                    txtMonthlyGrossIncome,
                    this._creditAppController.GetField(monthlyGrossIncomeFieldId),
                    ControlValidationHandler.ValidateOption.INT);
            }
		}

		/// <summary>
		/// Initialize Contact Panel
		/// </summary>
		private void InitializeContactPanel() {
			CreditAppFieldId primaryPhoneFieldId = CreditAppFieldId.PRIMARY_PHONE;
			CreditAppFieldId altPhoneFieldId = CreditAppFieldId.SECONDARY_PHONE;
			CreditAppFieldId altPhoneOwnerFieldId = CreditAppFieldId.SECONDARY_PHONE_OWNER;
            CreditAppFieldId emailFieldId = CreditAppFieldId.EMAIL;
            
			// All four stored values are read before visibility is decided, but they are applied
			// only if the contact group stays visible.
			object primaryPhone = this._creditAppController.GetField(primaryPhoneFieldId).GetValue();
			object secondaryPhone = this._creditAppController.GetField(altPhoneFieldId).GetValue();
			object secondaryOwner = this._creditAppController.GetField(altPhoneOwnerFieldId).GetValue();
            object email = this._creditAppController.GetField(emailFieldId).GetValue();
            
			this.lblPrimaryPhone.Text = this._creditAppController.GetLabelText(primaryPhoneFieldId);
			this.lblSecondaryPhone.Text = this._creditAppController.GetLabelText(altPhoneFieldId);
			this.lblSecondaryPhoneOwner.Text = this._creditAppController.GetLabelText(altPhoneOwnerFieldId);
            this.lblEmail.Text = this._creditAppController.GetLabelText(emailFieldId);

            if (this.lblPrimaryPhone.Text == string.Empty) {
				this.panelPrimaryPhone.Visible = false;
			}

			if (this.lblSecondaryPhone.Text == string.Empty) {
				this.panelSecondaryPhone.Visible = false;
			}

			if (this.lblSecondaryPhoneOwner.Text == string.Empty) {
				this.panelSecondaryOwner.Visible = false;
			} else {
				// The designer fills this list with two entries, so a visible owner field starts
				// on the first entry; a stored owner string assigned below replaces it.
				if (this.listAltPhoneOwner.Items.Count > 0) {
					this.listAltPhoneOwner.SelectedIndex = 0;
				}
			}

			if (this.lblEmail.Text == string.Empty) {
				this.panelEmail.Visible = false;
			}

			// The contact group is hidden only when every one of its four sub-panels is hidden.
			if (!panelSecondaryOwner.Visible && 
				!panelSecondaryPhone.Visible &&
				!panelEmail.Visible &&
				!panelPrimaryPhone.Visible) {
				grpContact.Visible = false;
			}

			if (grpContact.Visible) {
				// When PRIMARY_PHONE has no value, the value of HOME_PHONE is used instead; the
				// next step falls back from SECONDARY_PHONE to MOBILE_PHONE in the same way.
				// Either fallback is applied only if the value is a string.
				if (primaryPhone == null && this._creditAppController.GetField(CreditAppFieldId.HOME_PHONE).GetValue() != null) {
					primaryPhone = this._creditAppController.GetField(CreditAppFieldId.HOME_PHONE).GetValue();
				}

				if (secondaryPhone == null && this._creditAppController.GetField(CreditAppFieldId.MOBILE_PHONE).GetValue() != null) {
					secondaryPhone = this._creditAppController.GetField(CreditAppFieldId.MOBILE_PHONE).GetValue();
				}

				// The phone boxes use the mask 000-000-0000 with ExcludePromptAndLiterals, so a
				// string of digits fills the mask positions and Text later returns only the
				// digits.
				if (primaryPhone != null && primaryPhone is string) {
					this.txtPrimaryPhone.Text = (string)primaryPhone;
				}

				if (secondaryPhone != null && secondaryPhone is string) {
					this.txtSecondaryPhone.Text = (string)secondaryPhone;
				}

				if (secondaryOwner != null && secondaryOwner is string) {
					this.listAltPhoneOwner.Text = (string)secondaryOwner;
				}

				if (email != null && email is string) {
					txtEmail.Text = (string)email;
				}
			}

			// The contact controls are registered even when the contact group is hidden.
			this._controlValidationHandler.AddValidationItem(txtPrimaryPhone,
				txtPrimaryPhone,
				this._creditAppController.GetField(primaryPhoneFieldId),
				ControlValidationHandler.ValidateOption.STRING);

			this._controlValidationHandler.AddValidationItem(txtSecondaryPhone,
				txtSecondaryPhone,
				this._creditAppController.GetField(altPhoneFieldId),
				ControlValidationHandler.ValidateOption.STRING);

			this._controlValidationHandler.AddValidationItem(listAltPhoneOwner,
				listAltPhoneOwner,
				this._creditAppController.GetField(altPhoneOwnerFieldId),
				ControlValidationHandler.ValidateOption.STRING);

			this._controlValidationHandler.AddValidationItem(this.txtEmail,
				this.txtEmail,
				this._creditAppController.GetField(emailFieldId),
				ControlValidationHandler.ValidateOption.STRING);
		}

		/// <summary>
		/// Initialize Banking Panel
		/// </summary>
		private void InitializeBankingPanel() {
			if (this._creditAppController != null) {

				CreditAppFieldId routingNumberFieldId = CreditAppFieldId.ROUTING_NUMBER;
				CreditAppFieldId bankingAccountNumberFieldId = CreditAppFieldId.ACCOUNT_NUMBER;

				object routingNumber = this._creditAppController.GetField(routingNumberFieldId).GetValue();
				object bankingAccountNumber = this._creditAppController.GetField(bankingAccountNumberFieldId).GetValue();

				// An empty label for routing or account hides only that sub-panel; the group box
				// disappears only when both are hidden.
				this.lblRoutingNumber.Text = this._creditAppController.GetLabelText(routingNumberFieldId);
				this.lblAccountNumber.Text = this._creditAppController.GetLabelText(bankingAccountNumberFieldId);

				if (this.lblRoutingNumber.Text == string.Empty) {
					this.panelRoutingNumber.Visible = false;
				}

				if (this.lblAccountNumber.Text == string.Empty) {
					this.panelAccountNumber.Visible = false;
				}

				if (routingNumber != null && routingNumber is string) {
					this.txtRoutingNumber.Text = routingNumber.ToString();
				}

				if (bankingAccountNumber != null && bankingAccountNumber is string) {
					// The stored account number goes into the SensitiveTextBox through its Text
					// property, the same property SetValuesInBankingGroup and the uniqueness check
					// read back.
					this.txtAccountNumber.Text = bankingAccountNumber.ToString();
				}

				if (!panelAccountNumber.Visible && 
					!panelRoutingNumber.Visible) {
					grpBanking.Visible = false;
				}

				this._controlValidationHandler.AddValidationItem(this.txtRoutingNumber,
					this.txtRoutingNumber,
					this._creditAppController.GetField(routingNumberFieldId),
					ControlValidationHandler.ValidateOption.STRING);

				this._controlValidationHandler.AddValidationItem(this.txtAccountNumber,
					this.txtAccountNumber,
					this._creditAppController.GetField(bankingAccountNumberFieldId),
					ControlValidationHandler.ValidateOption.STRING);
			}
		}

		/// <summary>
		/// Initialize Identification Fields
		/// </summary>
		private void InitializeIdentificationPanel() {
			if (this._creditAppController != null) {

				// State names are loaded before SelectState runs so that assigning a name to Text
				// can match a list entry.
				this.cmbDLState.Items.AddRange(USStates.StateNames);

				CreditAppFieldId dlNumberFieldId, dlStateFieldId, dlTypefieldId;
				object dlNum, dlState, dlType;

				dlNumberFieldId = CreditAppFieldId.PRIMARY_ID_NUMBER;
				dlStateFieldId = CreditAppFieldId.PRIMARY_ID_STATE;
				dlTypefieldId = CreditAppFieldId.PRIMARY_ID_TYPE;

				dlNum = this._creditAppController.GetField(dlNumberFieldId).GetValue();
				dlState = this._creditAppController.GetField(dlStateFieldId).GetValue();
				// PRIMARY_ID_TYPE has no label or control here; its stored value only decides
				// whether the number and state are preloaded.
				dlType = this._creditAppController.GetField(dlTypefieldId).GetValue();

				this.lblDlNumber.Text = this._creditAppController.GetLabelText(dlNumberFieldId);
				this.lblDlState.Text = this._creditAppController.GetLabelText(dlStateFieldId);

				if (this.lblDlNumber.Text == string.Empty) {
					this.panelDlNumber.Visible = false;
				}

				if (this.lblDlState.Text == string.Empty) {
					this.panelDlState.Visible = false;
				}

				if (!panelDlState.Visible && 
					!panelDlNumber.Visible) {
					grpIdentification.Visible = false;
				}

				// The number and state are preloaded only when the group is visible and the stored
				// type is exactly the string "D"; otherwise both start empty, and saving still
				// writes type "D".
				if (grpIdentification.Visible &&
					dlType != null && dlType is string && dlType.ToString() == "D") {

					if (dlNum != null && dlNum is string) {
						txtDLNum.Text = (string)dlNum;
					}

					if (dlState != null && dlState is string) {
						SelectState(cmbDLState, (string)dlState);
					}
				}

				this._controlValidationHandler.AddValidationItem(this.txtDLNum,
					txtDLNum,
					this._creditAppController.GetField(dlNumberFieldId),
					ControlValidationHandler.ValidateOption.STRING);

				this._controlValidationHandler.AddValidationItem(cmbDLState,
					cmbDLState,
					this._creditAppController.GetField(dlStateFieldId),
					ControlValidationHandler.ValidateOption.STRING);
			}
		}

		/// <summary>
		/// Gather data that is sensitive and use the CC reader if applicable for entry.
		/// </summary>
		private void InitializeSensitiveDataFields() {

			// The three text boxes and the three PinPadPrompts values are listed in the same
			// order: monthly income, routing number, account number.
			_sensitiveDataHandler = new SensitiveDataFieldHandler(this, 
				_cardReaderMgr, 
				new TextBoxBase[]{txtMonthlyGrossIncome, txtRoutingNumber, txtAccountNumber},
				new PinPadPrompts[]{PinPadPrompts.MonthlyGrossIncome, PinPadPrompts.RoutingNumber, PinPadPrompts.BankingNumber});
			// Called with a null argument once the text boxes already hold their preloaded values.
			_sensitiveDataHandler.ConfigureForSensitiveDataPrompts(null);
			
		}

		/// <summary>
		/// A null or empty state leaves the combo box unchanged; any other value is passed through
		/// USStates.StateName and the result is assigned as the box's Text.
		/// </summary>
		private void SelectState(ComboBox cmb, string state) {
			if (!string.IsNullOrEmpty(state)) {
				if (state.Length == 2) {
					cmb.Text = USStates.StateName(state);
				} else {
					cmb.Text = USStates.StateName(state);
				}
			}
		}
        
		/// <summary>
		/// Sets the values in the credit app.
		/// </summary>
		/// <returns>Valid or not valid</returns>
		public bool ApplyCreditAppValues() {
			bool savedSetErrorSetting,
				validPanel;

			// Need to set errors when applying values even
			// if _setErrors is set to false.

			savedSetErrorSetting = this._setErrors;
			// Forcing error display means a failed save always marks the offending controls, even
			// after ValidatePanel(false) has turned marking off.
			this._setErrors = true;
			// Passing true makes ValidatePanelGroups write all four groups into the controller,
			// but only if every check passes; on failure nothing is written through SetField.
			validPanel = this.ValidatePanelGroups(true);
			// The earlier setting is restored, so a later ValidatePanel call keeps behaving as the
			// caller last asked.
			this._setErrors = savedSetErrorSetting;
			return validPanel;
		}

		/// <summary>
		/// Check to see if the panel has any visible fields.
		/// </summary>
		/// <returns></returns>
		public bool HasVisibleFields() {
			return this._hasVisibleFields;
		}

		/// <summary>
		/// Validate the panel
		/// </summary>
		/// <param name="setErrorFlags"></param>
		/// <returns></returns>
		public bool ValidatePanel(bool setErrorFlags) {
			// The flag stays set after this call and also governs error display during later
			// validations.
			this._setErrors = setErrorFlags;
			// Clears old marks first so only the current results show; ApplyCreditAppValues does
			// not clear before validating.
			errors.Clear();
			// Passing false skips the SetValuesIn calls, although ValidateIncomeGroup still hands
			// the picker dates to the fields' SetValue.
			return this.ValidatePanelGroups(false);
		}

		/// <summary>
		/// Validate the banking, id, and income groups.
		/// </summary>
		/// <param name="setValue"></param>
		/// <returns></returns>
		private bool ValidatePanelGroups(bool setValue) {
			bool validEntry;
			// Layout stays suspended while error marks are set and is resumed before returning on
			// every path.
			this.SuspendLayout();
			validEntry = true;
			// The &= operator, unlike &&, runs the handler check and the income check even after
			// one of them fails, so both mark their controls in the same pass.
			validEntry &= this._controlValidationHandler.ValidateItems(this._setErrors);
			validEntry &= this.ValidateIncomeGroup();		
			// The uniqueness and pay-date checks run only when the handler and income checks both
			// passed. For example, an invalid routing number caught by the handler skips the
			// comparisons against the account and identification numbers.
			if (validEntry) {
				validEntry &= this.ValidateBankingUniqueness();
				validEntry &= this.ValidatePayDates();
			}
			// Writes follow a fixed order: contact, income, banking, identification. Hidden fields
			// are written too, with whatever their controls hold.
			if (validEntry && setValue) {
				this.SetValuesInContactGroup();
				this.SetValuesInIncomeGroup();
				this.SetValuesInBankingGroup();
				this.SetValuesInIdentificationGroup();
			}
			this.ResumeLayout();
			return validEntry;
		}
		
		/// <summary>
		/// Panel names
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return this.panelName;
		}

		/// <summary>
		/// Set the values in the contact group.
		/// </summary>
		private void SetValuesInContactGroup() {
			CreditAppFieldId primaryPhoneFieldId = CreditAppFieldId.PRIMARY_PHONE;
			CreditAppFieldId ownerFieldId = CreditAppFieldId.SECONDARY_PHONE_OWNER;
			CreditAppFieldId altPhoneFieldId = CreditAppFieldId.SECONDARY_PHONE;
            CreditAppFieldId emailFieldId = CreditAppFieldId.EMAIL;
            
			// The masked phone boxes return digits only, so the controller receives for example
			// ten digits with no hyphens.
			string primaryPhone = this.txtPrimaryPhone.Text;
			string secondaryPhone = this.txtSecondaryPhone.Text;
			string owner = this.listAltPhoneOwner.Text;
            string email = this.txtEmail.Text;

			this._creditAppController.SetField(primaryPhoneFieldId, primaryPhone, true);
			this._creditAppController.SetField(altPhoneFieldId, secondaryPhone, true);
			this._creditAppController.SetField(ownerFieldId, owner, true);
            this._creditAppController.SetField(emailFieldId, email, true);

		}

		/// <summary>
		/// Validate the income group.
		/// </summary>
		/// <returns></returns>
		private bool ValidateIncomeGroup() {
			bool validGroup = true;
			CreditAppFieldId lastPaydateFieldId = CreditAppFieldId.LAST_PAYDAY;
			CreditAppFieldId nextPaydateFieldId = CreditAppFieldId.NEXT_PAYDAY;

			// Taking .Date drops the time of day, so each comparison below is by calendar day.
			DateTime lastPaydate = this.dateTimeLastPaydate.Value.Date;
			DateTime nextPaydate = this.dateTimeNextPaydate.Value.Date;
			DateTime today = DateTime.Today.Date;
			string validateResult = null;

			// The field's SetValue returns an error text. A non-empty result marks the picker and
			// fails the group; only an accepted date is then compared with today, and a last
			// payday later than today fails while today itself passes.
			validateResult = this._creditAppController.GetField(lastPaydateFieldId).SetValue(lastPaydate);
			if (!string.IsNullOrEmpty(validateResult)) {
				SetError(this.dateTimeLastPaydate, validateResult);
				validGroup = false;
			} else if (lastPaydate > today) {
				SetError(this.dateTimeLastPaydate, Err_LastPayDate);
				validGroup = false;
			}

			validateResult = this._creditAppController.GetField(nextPaydateFieldId).SetValue(nextPaydate);
			if (!string.IsNullOrEmpty(validateResult)) {
				SetError(this.dateTimeNextPaydate, validateResult);
				validGroup = false;
			} else if (nextPaydate < today) {
				// Here a next payday before today only marks the picker; the failing result for
				// that case comes from ValidatePayDates, which repeats the test.
				SetError(this.dateTimeNextPaydate, Err_NextPayDate);
			}

			return validGroup;
		}
		
		/// <summary>
		/// Set the values in the income group.
		/// </summary>
		private void SetValuesInIncomeGroup() {
			CreditAppFieldId payFreqFieldId = CreditAppFieldId.PAY_FREQUENCY;
			CreditAppFieldId directDepositFieldId = CreditAppFieldId.DIRECT_DEPOSIT;
			CreditAppFieldId lastPaydateFieldId = CreditAppFieldId.LAST_PAYDAY;
			CreditAppFieldId nextPaydateFieldId = CreditAppFieldId.NEXT_PAYDAY;
            CreditAppFieldId incomeSourceFieldId = CreditAppFieldId.INCOME_SOURCE;
            CreditAppFieldId monthlyGrossIncomeFieldId = CreditAppFieldId.MONTHLY_GROSS_INCOME;

            string payFreq = this.listPayFrequency.Text;
			bool isDirectDeposit = this.chkDirectDeposit.Checked;
			// The full picker values, time of day included, are saved, whereas validation compares
			// only the .Date parts.
			DateTime lastPaydate = this.dateTimeLastPaydate.Value;
			DateTime nextPaydate = this.dateTimeNextPaydate.Value;
            string incomeSource = this.listIncomeSource.Text;
            string monthlyGrossText = this.txtMonthlyGrossIncome.Text;
            int monthlyGross = 0;

            // A failed parse leaves 0, so an empty box or a value like "1,500", which the default
            // integer style rejects, is saved as 0.
            int.TryParse(monthlyGrossText, out monthlyGross);
            
            this._creditAppController.SetField(payFreqFieldId, payFreq, true);
			this._creditAppController.SetField(directDepositFieldId, isDirectDeposit, true);
			this._creditAppController.SetField(lastPaydateFieldId, lastPaydate, true);
			this._creditAppController.SetField(nextPaydateFieldId, nextPaydate, true);
            this._creditAppController.SetField(incomeSourceFieldId, incomeSource, true);
            this._creditAppController.SetField(monthlyGrossIncomeFieldId, monthlyGross, true);
		}

		/// <summary>
		/// Set the values in the banking group.
		/// </summary>
		private void SetValuesInBankingGroup() {
			CreditAppFieldId routingNumberFieldId = CreditAppFieldId.ROUTING_NUMBER;
			CreditAppFieldId accountNumberFieldId = CreditAppFieldId.ACCOUNT_NUMBER;

			string routingNumber = this.txtRoutingNumber.Text;
			string accountNumber = this.txtAccountNumber.Text;

			this._creditAppController.SetField(routingNumberFieldId, routingNumber, true);
			this._creditAppController.SetField(accountNumberFieldId, accountNumber, true);
		}

		/// <summary>
		/// Set the values in the Identification group.
		/// </summary>
		private void SetValuesInIdentificationGroup() {
			CreditAppFieldId dlNumberFieldId, dlStateFieldId, dlTypefieldId;

			dlNumberFieldId = CreditAppFieldId.PRIMARY_ID_NUMBER;
			dlStateFieldId = CreditAppFieldId.PRIMARY_ID_STATE;
			dlTypefieldId = CreditAppFieldId.PRIMARY_ID_TYPE;
			string dlNum = this.txtDLNum.Text;
			string dlState = cmbDLState.Text;

			// The type is always written as "D", whatever type the controller held before.
			if (this._creditAppController != null) {
				this._creditAppController.SetField(dlNumberFieldId, dlNum, true);
				this._creditAppController.SetField(dlStateFieldId, dlState, true);
				this._creditAppController.SetField(dlTypefieldId, "D", true);
			}
		}

		/// <summary>
		/// Check the banking, SSN, drivers license fields for uniqueness.
		/// </summary>
		/// <returns></returns>
		private bool ValidateBankingUniqueness() {
			// False means the uniqueness check didn't pass for either.
			string errorMsg = null;
			bool validGroup = true;
			bool field1Field2Valid = true;
			object dlNum;
			object ssn;
			string routingNum;
			string accountNum;

			string field2Label;
			string field1Label;
			string dlLabel;
			string ssnLabel;

			StringBuilder routingErr = new StringBuilder();
			StringBuilder accountErr = new StringBuilder();
			StringBuilder driversErr = new StringBuilder();

			// The identification, routing and account numbers come from this panel's boxes, while
			// the SSN comes from the controller because no SSN control exists here.
			dlNum = this.txtDLNum.Text;
			ssn = this._creditAppController.GetField(CreditAppFieldId.SSN).GetValue();
			routingNum = this.txtRoutingNumber.Text;
			accountNum = this.txtAccountNumber.Text;
			field2Label = this._creditAppController.GetLabelText(CreditAppFieldId.ACCOUNT_NUMBER);
			field1Label = this._creditAppController.GetLabelText(CreditAppFieldId.ROUTING_NUMBER);
			dlLabel = this._creditAppController.GetLabelText(CreditAppFieldId.PRIMARY_ID_NUMBER);
			ssnLabel = this._creditAppController.GetLabelText(CreditAppFieldId.SSN);
			// Trailing asterisks are stripped so messages read cleanly; for example a label
			// "Routing Number*" appears as "Routing Number". The SSN label is used as returned.
			field1Label = field1Label.TrimEnd('*');
			field2Label = field2Label.TrimEnd('*');
			dlLabel = dlLabel.TrimEnd('*');

			// Five pairs are compared: routing with account, routing with identification number,
			// account with identification number, routing with SSN, and account with SSN. A
			// failing pair adds its message to the builders of both controls involved on this
			// panel, so SSN pairs mark only the banking box.
			field1Field2Valid = this.ValidateUniqueness(routingNum, field1Label, accountNum, field2Label, out errorMsg);
			validGroup &= field1Field2Valid;
			if (!field1Field2Valid) {
				routingErr.AppendLine(errorMsg);
				accountErr.AppendLine(errorMsg);
			}
			field1Field2Valid = this.ValidateUniqueness(routingNum, field1Label, dlNum, dlLabel, out errorMsg);
			validGroup &= field1Field2Valid;
			if (!field1Field2Valid) {
				routingErr.AppendLine(errorMsg);
				driversErr.AppendLine(errorMsg);
			}

			field1Field2Valid = this.ValidateUniqueness(accountNum, field2Label, dlNum, dlLabel, out errorMsg);
			validGroup &= field1Field2Valid;
			if (!field1Field2Valid) {
				accountErr.AppendLine(errorMsg);
				driversErr.AppendLine(errorMsg);
			}

			// Hyphens are removed from the SSN before comparing, so an SSN stored with dashes
			// still matches a banking number holding the same digits.
			field1Field2Valid = this.ValidateUniqueness(routingNum, field1Label, ssn.ToString().Replace("-",string.Empty), ssnLabel, out errorMsg);
			validGroup &= field1Field2Valid;
			if (!field1Field2Valid) {
				routingErr.AppendLine(errorMsg);
			}

			field1Field2Valid = this.ValidateUniqueness(accountNum, field2Label, ssn.ToString().Replace("-",string.Empty), ssnLabel, out errorMsg);
			validGroup &= field1Field2Valid;
			if (!field1Field2Valid) {
				accountErr.AppendLine(errorMsg);
			}

			// Messages are joined with AppendLine, so a routing number equal to both the account
			// number and the identification number shows two lines on the routing box.
			if (!string.IsNullOrEmpty(routingErr.ToString())) {
				this.SetError(this.txtRoutingNumber, routingErr.ToString());
			}

			if (!string.IsNullOrEmpty(accountErr.ToString())) {
				this.SetError(this.txtAccountNumber, accountErr.ToString());
			}

			if (!string.IsNullOrEmpty(driversErr.ToString())) {
				this.SetError(this.txtDLNum, driversErr.ToString());
			}

			return validGroup;
		}

		/// <summary>
		/// Validate the pay date fields
		/// </summary>
		/// <returns></returns>
		private bool ValidatePayDates() {

			// This runs only after the handler and ValidateIncomeGroup passed, so the last payday
			// is already known not to be after today; this method adds the next-payday, birth-date
			// and interval rules.
			bool validGroup = true;
			string errorMessage = null;
			DateTime lastPaydate = this.dateTimeLastPaydate.Value.Date;
			DateTime nextPaydate = this.dateTimeNextPaydate.Value.Date;
			DateTime today = DateTime.Today.Date;
			object dob = this._creditAppController.GetField(CreditAppFieldId.DOB).GetValue();
			// A default DateTime is DateTime.MinValue, so when the date of birth is missing or not
			// a DateTime the birth-date check cannot fail.
			DateTime dobDt = new DateTime();
			int paycheckInterval;

			if (dob != null && dob is DateTime) {
				dobDt = ((DateTime)dob).Date;
			}

			// A next payday before today fails; a next payday equal to today passes.
			if (nextPaydate < today) {
				SetError(this.dateTimeNextPaydate, Err_NextPayDate);
				validGroup = false;
			}

			if (lastPaydate < dobDt) {
				validGroup = false;
				SetError(this.dateTimeLastPaydate, Err_LastPayBeforeBirth);
			}

			if (validGroup) {
				// Validate the next and last paydates against each other.
				paycheckInterval = (nextPaydate - lastPaydate).Days;

				// The allowed ranges depend on the position in
				// SecurePostRalnetraCreditApp.PayFrequenciesText, because that array fills the list.
				// Reordering it changes which range applies. With no selection (index -1) or an
				// index above 3, no interval check runs and errorMessage stays null.
				switch (this.listPayFrequency.SelectedIndex) {
					case 0:
						this.ValidateDaysBetweenPaychecks(paycheckInterval, SecurePostRalnetraCreditApp.MinDaysBetweenWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenWeeklyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, out errorMessage);
						break;
					case 1:
						this.ValidateDaysBetweenPaychecks(paycheckInterval, SecurePostRalnetraCreditApp.MinDaysBetweenBiWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenBiWeeklyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, out errorMessage);
						break;
					case 2:
						this.ValidateDaysBetweenPaychecks(paycheckInterval, SecurePostRalnetraCreditApp.MinDaysBetweenSemiMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenSemiMonthlyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, out errorMessage);
						break;
					case 3:
						this.ValidateDaysBetweenPaychecks(paycheckInterval, SecurePostRalnetraCreditApp.MinDaysBetweenMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenMonthlyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, out errorMessage);
						break;
				}

				// errorMessage is set only by ValidateDaysBetweenPaychecks, which has already
				// marked both pickers.
				if (!string.IsNullOrEmpty(errorMessage)) {
					validGroup = false;
				}
			}

			return validGroup;
		}

		private bool ValidateUniqueness(object field1Value, string field1Label, object field2Value, string field2Label, out string error) {
			// This is an exact, case-sensitive comparison of the ToString values. An empty value
			// never counts as a match, so blank fields pass this check.
			bool fieldsOk = string.IsNullOrEmpty(field1Value.ToString()) ||
				string.IsNullOrEmpty(field2Value.ToString()) ||
				field1Value.ToString() != field2Value.ToString();
			// error stays null when the pair passes and holds the formatted Err_Unique text when
			// it fails.
			error = null;
			if (!fieldsOk) {
				error = string.Format(Err_Unique, field1Label, field2Label);
			}
			return fieldsOk;
		}

		/// <summary>
		/// Fails when the amount is strictly below the minimum; with a minimum of 100, an amount of
		/// 99.99 fails and 100 passes. payText fills the message, and the field is marked through
		/// SetError.
		/// </summary>
		private void ValidatePaycheckAmountConstraint(decimal paycheckAmount, decimal minPay, string payText, Control field, out string error) {
			error = null;
			if (paycheckAmount < minPay) {
				error = string.Format(Err_MinPaycheck, payText);
				this.SetError(field, error);
			}
		}

		private void ValidateDaysBetweenPaychecks(int daysBetweenPaydates, int minDays, int maxDays, Control lastPaydate, Control nextPaydate, out string error) {
			error = null;
			// Both bounds are inclusive; with minDays 13 and maxDays 15, gaps of 13 to 15 pass
			// while 12 and 16 fail and mark both pickers.
			if (daysBetweenPaydates < minDays || daysBetweenPaydates > maxDays) {
				error = Err_PayInterval;
				this.SetError(lastPaydate, error);
				this.SetError(nextPaydate, error);
			}
		}

		private void SetError(Control control, string errorMsg) {
			// When _setErrors is false the checks still compute and return their results, but no
			// mark is shown.
			if (_setErrors) {
				this.errors.SetError(control, errorMsg);
			}
		}

		/// <summary>
		/// Called when panel is about to be displayed.
		/// </summary>
		/// <param name="shown"></param>
		public void SetPanelShown(bool shown) {
			this._shown = shown;
		}

		/// <summary>
		/// Get the values from the panel.
		/// </summary>
		/// <returns></returns>
		public Dictionary<CreditAppFieldId, object> GetPanelValues() {
			// Reads the current control values without validating them and without writing to the
			// controller; ApplyCreditAppValues is the path that saves.
			Dictionary<CreditAppFieldId, object> panelValues = new Dictionary<CreditAppFieldId, object>();

			CreditAppFieldId primaryPhoneFieldId, ownerFieldId, altPhoneFieldId,
			payFreqFieldId, directDepositFieldId, lastPaydateFieldId, nextPaydateFieldId,
            incomeSourceFieldId, monthlyGrossIncomeFieldId, routingNumberFieldId, 
			accountNumberFieldId, dlNumberFieldId, dlStateFieldId, dlTypefieldId;

			primaryPhoneFieldId = CreditAppFieldId.PRIMARY_PHONE;
			ownerFieldId = CreditAppFieldId.SECONDARY_PHONE_OWNER;
			altPhoneFieldId = CreditAppFieldId.SECONDARY_PHONE;
			payFreqFieldId = CreditAppFieldId.PAY_FREQUENCY;
			directDepositFieldId = CreditAppFieldId.DIRECT_DEPOSIT;
			lastPaydateFieldId = CreditAppFieldId.LAST_PAYDAY;
			nextPaydateFieldId = CreditAppFieldId.NEXT_PAYDAY;
            incomeSourceFieldId = CreditAppFieldId.INCOME_SOURCE;
            monthlyGrossIncomeFieldId = CreditAppFieldId.MONTHLY_GROSS_INCOME;
            routingNumberFieldId = CreditAppFieldId.ROUTING_NUMBER;
			accountNumberFieldId = CreditAppFieldId.ACCOUNT_NUMBER;
			dlNumberFieldId = CreditAppFieldId.PRIMARY_ID_NUMBER;
			dlStateFieldId = CreditAppFieldId.PRIMARY_ID_STATE;
			dlTypefieldId = CreditAppFieldId.PRIMARY_ID_TYPE;

			string primaryPhone = this.txtPrimaryPhone.Text;
			string secondaryPhone = this.txtSecondaryPhone.Text;
			string phoneOwner = this.listAltPhoneOwner.Text;
			string payFreq = this.listPayFrequency.Text;
			bool isDirectDeposit = this.chkDirectDeposit.Checked;
			DateTime lastPaydate = this.dateTimeLastPaydate.Value;
			DateTime nextPaydate = this.dateTimeNextPaydate.Value;
            string incomeSource = this.listIncomeSource.Text;
            string monthlyGrossIncomeStr = this.txtMonthlyGrossIncome.Text;
            int monthlyGrossIncome = 0;
			string routingNumber = this.txtRoutingNumber.Text;
			string accountNumber = this.txtAccountNumber.Text;
			// As when saving, a monthly income that fails to parse is reported as 0.
			int.TryParse(monthlyGrossIncomeStr, out monthlyGrossIncome);
			string dlNum = this.txtDLNum.Text;
			string dlState = cmbDLState.Text;

			panelValues.Add(primaryPhoneFieldId, primaryPhone);
			panelValues.Add(altPhoneFieldId, secondaryPhone);
			panelValues.Add(ownerFieldId, phoneOwner);
			panelValues.Add(CreditAppFieldId.EMAIL, this.txtEmail.Text);
			panelValues.Add(payFreqFieldId, payFreq);
			panelValues.Add(directDepositFieldId, isDirectDeposit);
			panelValues.Add(lastPaydateFieldId, lastPaydate);
			panelValues.Add(nextPaydateFieldId, nextPaydate);
            panelValues.Add(incomeSourceFieldId, incomeSource);
            panelValues.Add(monthlyGrossIncomeFieldId, monthlyGrossIncome);
            panelValues.Add(routingNumberFieldId, routingNumber);
			panelValues.Add(accountNumberFieldId, accountNumber);
			panelValues.Add(dlNumberFieldId, dlNum);
			panelValues.Add(dlStateFieldId, dlState);
			// The type is always reported as "D", matching what SetValuesInIdentificationGroup
			// writes.
			panelValues.Add(dlTypefieldId, "D");
			return panelValues;
		}

		public bool IsCoAppPanel() {
			return false;
		}

		public void FocusNextRequiredControl() {
			// Not needed
		}
	}
}
