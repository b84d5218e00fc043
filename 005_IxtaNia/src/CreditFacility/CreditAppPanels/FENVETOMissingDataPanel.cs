/*
 * Collects the credit-application data still missing for this applicant (mobile phone with SMS
 * verification, email, a marital question shown for one state, income and paydays, and bank
 * account) and writes it back through the CreditApplicationController. Construction loads each
 * group from the controller, hides any panel whose label text comes back empty, and wires pin-pad
 * prompts for sensitive fields when the card reader supports them. The host drives the panel
 * through ValidatePanel, ApplyCreditAppValues and SetPanelShown; validation runs the group checks
 * in a fixed order and writes values only once every check passes. Mobile verification generates a
 * six-digit code, sends it by SMS through a web service, then compares the entered code, with
 * flags such as _codeSent, _mobileVerified and _emailConfirmed shared by the prompt, event and
 * validation methods to gate each step.
 */
using IxtaNia.JalnoLio;
using IxtaNia.com.talmetro.trans;
using IxtaNia.CreditFacility.CreditApplicationFields;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
	internal partial class FENVETOMissingDataPanel : UserControl, ValviVel.CreditFacility.ICreditApplicationPanel
	{
		/// <summary>
		/// Fixed display name returned by ToString.
		/// </summary>
		private readonly String panelName = "Additional Data";

		/// <summary>
		/// Holds the last number accepted on leave or used for a successfully sent code;
		/// txtMobilePhone_Leave compares against it to detect a changed number.
		/// </summary>
		private String _previousMobilePhone;
		/// <summary>
		/// Last email the consumer confirmed, so txtEmail_Leave does not ask again for the same
		/// address.
		/// </summary>
		private String _previousEmail;
		// Invalid static characters that can't be generated from a randomizer
		private const String VERIFY_UNINIT = "\0";
		/// <summary>
		/// Text of the last routing number passed to the lookup; a lookup is repeated only when the
		/// box text differs from this.
		/// </summary>
		private String _lastValidatedRoutingNum;
		/// <summary>
		/// Current verification code; VerifyCode compares the entered code to it, and
		/// PromptForMobileCode sizes the pin-pad entry to its length.
		/// </summary>
		private String _generatedCode;

		/// <summary>
		/// Set once in InitializePanels from the three group boxes' visibility and returned
		/// unchanged by HasVisibleFields.
		/// </summary>
		private bool _hasVisibleFields;
		private bool _mobilePhoneGathered;
		/// <summary>
		/// Starts from the card reader's capability but is turned off by SetSensitiveDataProperties
		/// when a prompt reports ERR_INVALID_PROMPT, which switches the phone fields to typed
		/// entry.
		/// </summary>
		private bool _supportsSensitiveDataPrompt;
		/// <summary>
		/// Once true, SetPanelShown no longer runs its pin-pad prompts; it is set there and by a
		/// passing ValidatePanel.
		/// </summary>
		private bool _dataPrompted;
		/// <summary>
		/// True only after SendSmsMessage reports success; VerifyCode refuses to check a code until
		/// then.
		/// </summary>
		private bool _codeSent;
		private bool _mobileCodeGathered;
		private bool _emailConfirmed;
		private bool _mobileVerified;
		private bool _routingNumberValid;
		/// <summary>
		/// Controls whether SetError shows messages; the validity results are computed the same way
		/// either way.
		/// </summary>
		private bool _setErrors = true;
		/// <summary>
		/// Until SetPanelShown runs its first FocusNextRequiredControl, fields flagged Promptable
		/// are skipped when choosing where to put focus.
		/// </summary>
		private bool _focusInitialized;

		/// <summary>
		/// Number of digits in a generated code, and the count promised by the line display text in
		/// PromptForMobileCode.
		/// </summary>
		private readonly int MOBILE_CODE_LENGTH = 6;

		public const String Err_RoutingNumber = "Routing Number must be 9 digits.";
		public const String Err_LastPayDate = "Last Payday must be in the past.";
		public const String Err_NextPayDate = "Next Payday must be in the future.";
		public const String Err_PayDatesEqual = "Paydays cannot be the same.";
		/// <summary>
		/// Filled by ValidateUniqueness with the two field labels.
		/// </summary>
		public const String Err_Unique = "{0} and {1} should not match each other.";
		public const String Err_PayInterval = "Time between paychecks doesn't match pay frequency.";
		/// <summary>
		/// Filled with the day limit for the selected pay frequency.
		/// </summary>
		public const String Err_NextPayDateDaysFromNow = "Next Payday must be no more than {0} days in the future.";

		#region "Initialization"

		private readonly CreditApplicationController _creditAppController;
		private readonly CardReaderMgr _cardReaderMgr;
		private ControlValidationHandler _controlValidationHandler;
		private SensitiveDataFieldHandler _monthlyIncomeSenstiveDataHandler;
		private SensitiveDataFieldHandler _accountNumberSensitiveDataHandler;
		private SensitiveDataFieldHandler _routingNumberSensitiveDataHandler;
		/// <summary>
		/// Maps each required field to its control for FocusNextRequiredControl; only fields whose
		/// IsRequired returns true are added.
		/// </summary>
		private readonly Dictionary<CreditAppField, Control> _requiredFields;

		public FENVETOMissingDataPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
		{
			this._creditAppController = creditAppController;
			this._cardReaderMgr = cardReaderMgr;
			// The capability is copied into a mutable flag because later prompt failures can
			// switch the panel out of pin-pad mode.
			_supportsSensitiveDataPrompt = this._cardReaderMgr.SupportsSensitiveDataPrompts;
			_requiredFields = new Dictionary<CreditAppField, Control>();
			// InitializeComponent creates the controls and InitializePanels fills them, so these
			// two calls cannot be swapped.
			InitializeComponent();
			InitializePanels();
		}

		private void InitializePanels()
		{
			// The validation handler reports through the same ErrorProvider used by SetError, so
			// errors.Clear in ValidatePanel resets messages from both.
			_controlValidationHandler = new ControlValidationHandler(errors);

			// SetupMarried runs before InitializeContactGroup and SetupLastPayday before
			// InitializeIncomeGroup because those group methods read panelMarried.Visible and
			// panelLastPayday.Visible when deciding their group box visibility.
			SetupMarried();
			SetupLastPayday();
			InitializeContactGroup();
			InitializeIncomeGroup();
			InitializeBankingGroup();

			InitializeSensitiveDataFields();

			// Computed only after every group has set its visibility.
			_hasVisibleFields = grpContact.Visible || grpIncome.Visible || grpBanking.Visible;

			// Applies the reader's capability to the phone controls: read-only boxes with a Clear
			// button when prompts are supported, editable boxes with a Verify button otherwise.
			SetSensitiveDataProperties(_cardReaderMgr.SupportsSensitiveDataPrompts);
			// Builds the focus list after the controls exist and hold their loaded values.
			InitializeRequiredFieldsForFocusing();
		}

		/// <summary>
		/// Loads the married answer and shows the question only when the controller supplies a
		/// label and the resident state equals USStates.StateName("WI").
		/// </summary>
		private void SetupMarried()
		{
			this.SuspendLayout();
			object value = _creditAppController.GetFieldValue(CreditAppFieldId.MARRIED);
			lblMarried.Text = _creditAppController.GetLabelText(CreditAppFieldId.MARRIED);
			// A stored true checks Yes, a stored false only unchecks Yes, and a missing or
			// non-bool value clears both buttons so ValidateContactGroup will demand a choice.
			if (value != null && value is bool)
			{
				// Changing Yes here raises radioButtonMarriedStatus_CheckedChanged, which writes
				// the value straight back to the controller.
				radioButtonYes.Checked = (bool)value;
			}
			else
			{
				radioButtonYes.Checked = radioButtonNo.Checked = false;
			}

			// A missing state is treated as empty text before the comparison.
			String residentState = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE) != null ? (String)_creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE) : String.Empty;
			panelMarried.Visible = !String.IsNullOrEmpty(lblMarried.Text) && residentState == USStates.StateName("WI");
			this.ResumeLayout();
		}

		/// <summary>
		/// Loads phone and email, sets labels and visibility, registers both boxes for string
		/// validation, and restores verification and confirmation state already held by the
		/// controller.
		/// </summary>
		private void InitializeContactGroup()
		{
			CreditAppFieldId mobilePhone = CreditAppFieldId.MOBILE_PHONE;
			CreditAppFieldId email = CreditAppFieldId.EMAIL;

			object mobilePhoneValue = _creditAppController.GetField(mobilePhone).GetValue();
			object emailValue = _creditAppController.GetField(email).GetValue();

			lblMobilePhone.Text = _creditAppController.GetLabelText(mobilePhone);
			lblEmail.Text = _creditAppController.GetLabelText(email);

			// In sensitive-prompt mode the phone is masked with a bullet; a PasswordChar of '\0'
			// shows the text as typed.
			txtMobilePhone.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
			if (mobilePhoneValue != null && mobilePhoneValue is String)
			{
				txtMobilePhone.Text = (String)mobilePhoneValue;
			}
			if (emailValue != null && emailValue is String)
			{
				txtEmail.Text = (String)emailValue;
			}

			// A phone already present counts as gathered, so entering the box later asks before
			// prompting again.
			if (!String.IsNullOrEmpty(txtMobilePhone.Text))
			{
				_mobilePhoneGathered = true;
			}

			panelCellPhone.Visible = !String.IsNullOrEmpty(lblMobilePhone.Text);
			panelEmail.Visible = !String.IsNullOrEmpty(lblEmail.Text);
			// The contact group stays visible if any of phone, email or the married question is
			// shown.
			grpContact.Visible = panelCellPhone.Visible || panelEmail.Visible || panelMarried.Visible;

			_controlValidationHandler.AddValidationItem(txtMobilePhone, txtMobilePhone, _creditAppController.GetField(mobilePhone), ControlValidationHandler.ValidateOption.STRING);
			_controlValidationHandler.AddValidationItem(txtEmail, txtEmail, _creditAppController.GetField(email), ControlValidationHandler.ValidateOption.STRING);

			// A phone verified earlier locks the phone controls at once so it cannot be changed
			// here.
			_mobileVerified = _creditAppController.PhoneVerified;
			if (_mobileVerified)
			{
				SetLabelValidityState(_mobileVerified ? Tristate.True : Tristate.False);
				ConfigureForVerifiedMobile();
			}

			// Only a confirmed email updates the label; otherwise it keeps the grey prompt text
			// from the designer.
			_emailConfirmed = _creditAppController.EmailConfirmed;
			if (_emailConfirmed)
			{
				SetEmailConfirmationText(_emailConfirmed ? Tristate.True : Tristate.False);
			}
		}

		/// <summary>
		/// Loads pay frequency, next payday and monthly income, and also sets the masking of the
		/// routing and account boxes.
		/// </summary>
		private void InitializeIncomeGroup()
		{
			if (this._creditAppController != null)
			{
				CreditAppFieldId payFrequency = CreditAppFieldId.PAY_FREQUENCY;
				CreditAppFieldId nextPayday = CreditAppFieldId.NEXT_PAYDAY;
				CreditAppFieldId monthlyIncome = CreditAppFieldId.MONTHLY_GROSS_INCOME;

				object payFrequencyValue = _creditAppController.GetField(payFrequency).GetValue();
				object nextPaydayValue = _creditAppController.GetField(nextPayday).GetValue();
				object monthlyIncomeValue = _creditAppController.GetField(monthlyIncome).GetValue();
				

				lblPayFrequency.Text = _creditAppController.GetLabelText(payFrequency);
				lblNextPaydate.Text = _creditAppController.GetLabelText(nextPayday);
				lblMonthlyGross.Text = _creditAppController.GetLabelText(monthlyIncome);
				// The order of these items fixes the SelectedIndex values that ValidatePayDates
				// switches on.
				listPayFrequency.Items.AddRange(SecurePostFenvetoCreditApp.PayFrequenciesText);
				txtMonthlyGrossIncome.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
				txtRoutingNumber.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
				txtAccountNumber.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';

				if (payFrequencyValue != null && payFrequencyValue is String)
				{
					// With the DropDownList style, setting Text selects the item whose text
					// matches the stored value.
					listPayFrequency.Text = payFrequencyValue.ToString();

				}
				if (monthlyIncomeValue != null && monthlyIncomeValue is int)
				{
					// Income is held as whole dollars, matching the fixed ".00" label beside the
					// box; a stored 3200 shows as "3200".
					txtMonthlyGrossIncome.Text = ((int)monthlyIncomeValue).ToString("0");
				}
				if (nextPaydayValue != null && nextPaydayValue is DateTime)
				{
					DateTime date = (DateTime)nextPaydayValue;
					// The picker text is set as the weekday abbreviation followed directly by
					// MM/dd/yyyy, with no space between them.
					dateTimeNextPaydate.Text = date.ToString("ddd") + date.ToString("MM/dd/yyyy");
				}

				SetIncomeDescription();
				panelPayFrequency.Visible = !String.IsNullOrEmpty(lblPayFrequency.Text);
				panelNextPayday.Visible = !String.IsNullOrEmpty(lblNextPaydate.Text);
				panelMonthlyGrossGroup.Visible = !String.IsNullOrEmpty(lblMonthlyGross.Text);
				// panelLastPayday.Visible was already set by SetupLastPayday earlier in
				// InitializePanels.
				grpIncome.Visible = panelPayFrequency.Visible ||
									panelLastPayday.Visible ||
									panelNextPayday.Visible ||
									panelMonthlyGrossGroup.Visible;

				// Only pay frequency is registered with the validation handler here; the dates are
				// checked in ValidateIncomeGroup and ValidatePayDates.
				_controlValidationHandler.AddValidationItem(listPayFrequency, listPayFrequency, _creditAppController.GetField(payFrequency), ControlValidationHandler.ValidateOption.STRING);
			}
		}

		/// <summary>
		/// Loads account type, routing and account numbers and hides each banking panel whose label
		/// comes back empty.
		/// </summary>
		private void InitializeBankingGroup()
		{
			if (this._creditAppController != null)
			{
				CreditAppFieldId accountType = CreditAppFieldId.ACCOUNT_TYPE;
				CreditAppFieldId routingNumber = CreditAppFieldId.ROUTING_NUMBER;
				CreditAppFieldId accountNumber = CreditAppFieldId.ACCOUNT_NUMBER;

				object accountTypeValue = _creditAppController.GetField(accountType).GetValue();
				object routingNumberValue = _creditAppController.GetField(routingNumber).GetValue();
				object accountNumberValue = _creditAppController.GetField(accountNumber).GetValue();

				lblAccountType.Text = _creditAppController.GetLabelText(accountType);
				lblRoutingNumber.Text = _creditAppController.GetLabelText(routingNumber);
				lblAccountNumber.Text = _creditAppController.GetLabelText(accountNumber);

				// An AccountType value other than CHECKING or SAVINGS leaves both buttons
				// unchecked.
				if (accountTypeValue != null && accountTypeValue is AccountType)
				{
					switch ((AccountType)accountTypeValue)
					{
						case AccountType.CHECKING:	radioButtonChecking.Checked = true;	break;
						case AccountType.SAVINGS:	radioButtonSavings.Checked = true;	break;
					}
				}
				if (routingNumberValue != null && routingNumberValue is String)
				{
					txtRoutingNumber.Text = routingNumberValue.ToString();
				}
				if (accountNumberValue != null && accountNumberValue is String)
				{
					txtAccountNumber.Text = accountNumberValue.ToString();
				}

				panelAccountType.Visible = !String.IsNullOrEmpty(lblAccountType.Text);
				panelRoutingNumber.Visible = !String.IsNullOrEmpty(lblRoutingNumber.Text);
				panelAccountNumber.Visible = !String.IsNullOrEmpty(lblAccountNumber.Text);
				grpBanking.Visible = panelAccountType.Visible ||
									panelRoutingNumber.Visible ||
									panelAccountNumber.Visible;
			}
		}

		/// <summary>
		/// Wired only to Yes, so it runs whenever Yes gains or loses its check; picking No while
		/// neither was checked does not raise it, and that answer reaches the controller in
		/// SetValuesInContactGroup.
		/// </summary>
		private void radioButtonMarriedStatus_CheckedChanged(object sender, EventArgs e)
		{
			_creditAppController.SetField(CreditAppFieldId.MARRIED, radioButtonYes.Checked, true);
		}

		private void InitializeSensitiveDataFields()
		{
			// Creates one handler per sensitive box, each tied to its pin-pad prompt, and passes
			// FocusNextRequiredControl as the action paired with each display name.
			_monthlyIncomeSenstiveDataHandler = 
				new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtMonthlyGrossIncome }, new[] { PinPadPrompts.MonthlyGrossIncome })
				{
					// The income prompt alone gets extra user variables from CreditAppUtil.
					UserVariables = CreditAppUtil.GetIncomePromptUserVariables("AMFF")
				};
			_routingNumberSensitiveDataHandler =
				new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtRoutingNumber }, new[] { PinPadPrompts.RoutingNumber });
			_accountNumberSensitiveDataHandler =
				new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtAccountNumber }, new[] { PinPadPrompts.BankingNumber });

			_monthlyIncomeSenstiveDataHandler.ConfigureForSensitiveDataPrompts(
				new KeyValuePair<string, Action>("Monthly Income", FocusNextRequiredControl));
			_routingNumberSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
				new KeyValuePair<string, Action>("Routing Number", FocusNextRequiredControl));
			_accountNumberSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
				new KeyValuePair<string, Action>("Banking Number", FocusNextRequiredControl));
		}
		#endregion "Initialization"

		#region "ICreditApplicationPanel"

		/// <summary>
		/// Validates with messages forced on and, only if everything passes, writes all values to
		/// the controller; the caller's _setErrors setting is restored afterwards.
		/// </summary>
		public bool ApplyCreditAppValues()
		{
			bool oldSetErrors = _setErrors;
			_setErrors = true;
			bool isValid = ValidatePanelGroups(true);
			_setErrors = oldSetErrors;
			return isValid;
		}

		public bool HasVisibleFields()
		{
			return _hasVisibleFields;
		}

		/// <summary>
		/// Clears earlier messages and validates without writing values; the flag given here stays
		/// in _setErrors for later SetError calls made from event handlers. A pass also marks data
		/// as prompted so SetPanelShown stops prompting.
		/// </summary>
		public bool ValidatePanel(bool setErrorFlags)
		{
			this._setErrors = setErrorFlags;
			errors.Clear();
			bool isValid = ValidatePanelGroups(false);
			if (isValid)
			{
				this._dataPrompted = true;
			}
			return isValid;
		}

		/// <summary>
		/// The &amp;= operator evaluates each of the first four checks even after one fails, so all
		/// their messages appear together; pay dates and banking run only once those pass, and
		/// values are written only when everything passes and setValue is true.
		/// </summary>
		private bool ValidatePanelGroups(bool setValue)
		{
			bool isValid = true;
			this.SuspendLayout();
			isValid &= _controlValidationHandler.ValidateItems(_setErrors);
			isValid &= ValidateIncomeGroup();
			isValid &= ValidateVerification();
			isValid &= ValidateContactGroup();
			if (isValid)
			{
				isValid &= ValidatePayDates();
				isValid &= ValidateBanking();
			}
			if (isValid && setValue)
			{
				SetValuesInContactGroup();
				SetValuesInIncomeGroup();
				SetValuesInBankingGroup();
			}
			this.ResumeLayout();
			return isValid;
		}

		/// <summary>
		/// Requires a verified mobile and a confirmed email; on readers supporting IActionPerformer
		/// confirmation means the consumer approved the address, otherwise any non-empty email
		/// counts.
		/// </summary>
		private bool ValidateVerification()
		{
			bool isPerformer = _cardReaderMgr.SupportsIActionPerformer;
			bool isEmailConfirmed = isPerformer ? _emailConfirmed : !String.IsNullOrEmpty(txtEmail.Text);

			// The phone message is removed when verified or when errors are off; the email message
			// is only ever set here and is removed by errors.Clear in ValidatePanel.
			if (!_mobileVerified && _setErrors)
			{
				errors.SetError(txtMobileCode, "Mobile phone number must be verified");
			}
			else
			{
				errors.SetError(txtMobileCode, null);
			}
			if (!isEmailConfirmed && _setErrors)
			{
				errors.SetError(txtEmail, isPerformer ? "Email must be verified by the consumer" : "Email required");
			}
			return _mobileVerified && isEmailConfirmed;
		}

		/// <summary>
		/// Only the married question is checked, and only when it is shown.
		/// </summary>
		private bool ValidateContactGroup()
		{
			bool isValid = true;
			if (_creditAppController != null)
			{
				if (panelMarried.Visible)
				{
					isValid = radioButtonYes.Checked || radioButtonNo.Checked;
					if (!isValid)
					{
						SetError(lblMarried, "Please choose an option.");
					}
				}
			}
			return isValid;
		}

		/// <summary>
		/// Pushes both picker dates into the controller fields, where a non-empty string from
		/// SetValue is that field's error; beyond that, last payday may not be after today and next
		/// payday may not be before today. SetValue is called for both dates before any date-order
		/// check.
		/// </summary>
		private bool ValidateIncomeGroup()
		{
			bool isValid = true;
			CreditAppFieldId lastPayday = CreditAppFieldId.LAST_PAYDAY;
			CreditAppFieldId nextPayday = CreditAppFieldId.NEXT_PAYDAY;
			// Date drops the picker's time of day so comparisons are by calendar day.
			DateTime lastDateValue = dateTimeLastPaydate.Value.Date;
			DateTime nextDateValue = dateTimeNextPaydate.Value.Date;
			DateTime currDateValue = DateTime.Today.Date;
			string err;

			// Last Pay Date
			isValid &= String.IsNullOrEmpty(err = _creditAppController.GetField(lastPayday).SetValue(lastDateValue));
			if (!String.IsNullOrEmpty(err))
			{
				SetError(dateTimeLastPaydate, err);
			}
			else if (lastDateValue > currDateValue)
			{
				SetError(dateTimeLastPaydate, Err_LastPayDate);
				isValid = false;
			}

			// Next Pay Date
			isValid &= String.IsNullOrEmpty(err = _creditAppController.GetField(nextPayday).SetValue(nextDateValue));
			if (!String.IsNullOrEmpty(err))
			{
				SetError(dateTimeNextPaydate, err);
			}
			else if (nextDateValue < currDateValue)
			{
				SetError(dateTimeNextPaydate, Err_NextPayDate);
				isValid = false;
			} 

			return isValid;
		}

		/// <summary>
		/// Sets the interval error when the day count falls outside the inclusive range minDays to
		/// maxDays; with bounds of 13 and 17, a 15-day gap passes and a 20-day gap fails. The ref
		/// error is what marks the check failed in ValidatePayDates, even when messages are off.
		/// </summary>
		private void ValidateDaysBetweenPaychecks(int daysBetweenPaydates, int minDays, int maxDays, Control lastPaydate, Control nextPaydate, ref string error)
		{
			if (daysBetweenPaydates < minDays || daysBetweenPaydates > maxDays)
			{
				error = Err_PayInterval;
				SetError(lastPaydate, error);
				SetError(nextPaydate, error);
			}
		}

		/// <summary>
		/// Runs the uniqueness check first, then requires an account type when that panel is shown
		/// and stores it in the controller, then checks the routing number through the lookup.
		/// </summary>
		private bool ValidateBanking()
		{
			bool isValid = ValidateBankingUniqueness();
			if (panelAccountType.Visible)
			{
				bool typeChosen = radioButtonChecking.Checked || 
						  radioButtonSavings.Checked;
				isValid &= typeChosen;
				if (!typeChosen)
				{
					SetError(lblAccountType, "Please choose an option.");
				}
				else
				{
					CreditAppFieldId accountType = CreditAppFieldId.ACCOUNT_TYPE;
					AccountType type = AccountType.CHECKING;
					if (radioButtonChecking.Checked)
					{
						type = AccountType.CHECKING;
					}
					else if (radioButtonSavings.Checked)
					{
						type = AccountType.SAVINGS;
					}
					String err;
					// An empty or null string from SetValue means the type was accepted.
					isValid &= String.IsNullOrEmpty(err = _creditAppController.GetField(accountType).SetValue(type));
					if (!String.IsNullOrEmpty(err))
					{
						SetError(lblAccountType, err);
					}
				}
			}

			// The lookup is skipped when the text is the same one last looked up, so repeated
			// validation does not repeat the lookup.
			if (panelRoutingNumber.Visible && _lastValidatedRoutingNum != txtRoutingNumber.Text)
			{
				ValidateRoutingNumber();
			}

			// The message is refreshed from _routingNumberValid even when no new lookup ran, so it
			// reflects the last lookup.
			SetRoutingNumberError();
			// A hidden routing panel does not fail the check.
			isValid &= !panelRoutingNumber.Visible || _routingNumberValid;

			return isValid;
		}

		/// <summary>
		/// Compares routing number, account number and SSN pairwise as plain strings and attaches
		/// the combined messages to the two number boxes.
		/// </summary>
		private bool ValidateBankingUniqueness()
		{
			bool isValid = true;
			String abaFailError = null;
			object ssn = _creditAppController.GetField(CreditAppFieldId.SSN).GetValue();
			string abaValue = txtRoutingNumber.Text;
			string bankValue = txtAccountNumber.Text;
			string bankLabel = _creditAppController.GetLabelText(CreditAppFieldId.ACCOUNT_NUMBER);
			string abaLabel = _creditAppController.GetLabelText(CreditAppFieldId.ROUTING_NUMBER);
			string ssnLabel = _creditAppController.GetLabelText(CreditAppFieldId.SSN);
			System.Text.StringBuilder bankingNum = new System.Text.StringBuilder();
			System.Text.StringBuilder abaNum = new System.Text.StringBuilder();

			// Trailing asterisks are dropped so the labels read cleanly inside the message, for
			// example "Routing Number*" becomes "Routing Number".
			abaLabel = abaLabel.TrimEnd('*');
			bankLabel = bankLabel.TrimEnd('*');

			// Banking Number v ABA Number
			bool bankingVAba = ValidateUniqueness(abaValue, abaLabel, bankValue, bankLabel, ref abaFailError);
			isValid &= bankingVAba;
			if (!bankingVAba)
			{
				// A routing-versus-account failure is appended to both builders, so both boxes
				// show it.
				bankingNum.AppendLine(abaFailError);
				abaNum.AppendLine(abaFailError);
			}

			// ABA Number v SSN
			bankingVAba = ValidateUniqueness(abaValue, abaLabel, ssn.ToString().Replace("-", string.Empty), ssnLabel, ref abaFailError);
			isValid &= bankingVAba;
			if (!bankingVAba)
			{
				// bankingNum collects messages shown on the routing box and abaNum those shown on
				// the account box, so the routing-versus-SSN message goes to the routing box.
				bankingNum.AppendLine(abaFailError);
			}

			// Banking Number v SSN
			bankingVAba = ValidateUniqueness(bankValue, bankLabel, ssn.ToString().Replace("-", string.Empty), ssnLabel, ref abaFailError);
			isValid &= bankingVAba;
			if (!bankingVAba)
			{
				// The account-versus-SSN message goes to the account box.
				abaNum.AppendLine(abaFailError);
			}

			// Each box gets one message built with AppendLine, so two failures show as two lines.
			if (!String.IsNullOrEmpty(bankingNum.ToString()))
				SetError(txtRoutingNumber, bankingNum.ToString());
			if (!String.IsNullOrEmpty(abaNum.ToString()))
				SetError(txtAccountNumber, abaNum.ToString());

			return isValid;
		}

		#endregion "ICreditApplicationPanel"

		public override string ToString()
		{
			return panelName;
		}

		/// <summary>
		/// Writes phone, email and married answer; called only from ValidatePanelGroups after every
		/// check passed. The phone text follows the box's TextMaskFormat, which excludes prompts
		/// and literals, so the 000-000-0000 mask yields ten digits without dashes.
		/// </summary>
		private void SetValuesInContactGroup()
		{
			CreditAppFieldId mobilePhone = CreditAppFieldId.MOBILE_PHONE;
			CreditAppFieldId email = CreditAppFieldId.EMAIL;
			CreditAppFieldId married = CreditAppFieldId.MARRIED;

			String mobilePhoneValue = txtMobilePhone.Text;
			String emailValue = txtEmail.Text;
			bool marriedValue = radioButtonYes.Checked;

			if (_creditAppController != null)
			{
				_creditAppController.SetField(mobilePhone, mobilePhoneValue, true);
				_creditAppController.SetField(email, emailValue, true);
				_creditAppController.SetField(married, marriedValue, true);
			}
		}

		/// <summary>
		/// An income that does not parse as an int is written as 0.
		/// </summary>
		private void SetValuesInIncomeGroup()
		{
			CreditAppFieldId payFrequency = CreditAppFieldId.PAY_FREQUENCY;
			CreditAppFieldId lastPayday = CreditAppFieldId.LAST_PAYDAY;
			CreditAppFieldId nextPayday = CreditAppFieldId.NEXT_PAYDAY;
			CreditAppFieldId monthlyIncome = CreditAppFieldId.MONTHLY_GROSS_INCOME;

			String payFrequencyValue = listPayFrequency.Text;
			DateTime lastPayDateValue = dateTimeLastPaydate.Value;
			DateTime nextPayDateValue = dateTimeNextPaydate.Value;
			int.TryParse(txtMonthlyGrossIncome.Text, out int monthlyIncomeValue);

			if (_creditAppController != null)
			{
				_creditAppController.SetField(payFrequency, payFrequencyValue, true);
				_creditAppController.SetField(lastPayday, lastPayDateValue, true);
				_creditAppController.SetField(nextPayday, nextPayDateValue, true);
				_creditAppController.SetField(monthlyIncome, monthlyIncomeValue, true);
			}
		}

		/// <summary>
		/// Account type is written only when a radio button is checked; the two numbers are written
		/// as typed.
		/// </summary>
		private void SetValuesInBankingGroup()
		{
			CreditAppFieldId accountType = CreditAppFieldId.ACCOUNT_TYPE;
			CreditAppFieldId routingNumber = CreditAppFieldId.ROUTING_NUMBER;
			CreditAppFieldId accountNumber = CreditAppFieldId.ACCOUNT_NUMBER;

			String abaValue = txtRoutingNumber.Text;
			String bankValue = txtAccountNumber.Text;

			if (radioButtonChecking.Checked)
			{
				_creditAppController.SetField(accountType, AccountType.CHECKING, true);
			}
			else if (radioButtonSavings.Checked)
			{
				_creditAppController.SetField(accountType, AccountType.SAVINGS, true);
			}

			if (_creditAppController != null)
			{
				_creditAppController.SetField(routingNumber, abaValue, true);
				_creditAppController.SetField(accountNumber, bankValue, true);
			}
		}

		/// <summary>
		/// Values are compared by their ToString text exactly, so "123" and " 123" count as
		/// different; error is set only on a match and otherwise keeps its earlier text.
		/// </summary>
		private bool ValidateUniqueness(object field1Value, string field1Label, object field2Value, string field2Label, ref string error)
		{
			bool isValid = field1Value.ToString() != field2Value.ToString();
			if (!isValid)
			{
				error = string.Format(Err_Unique, field1Label, field2Label);
			}
			return isValid;
		}

		/// <summary>
		/// Runs only after ValidateIncomeGroup passed; here a next payday of today is also
		/// rejected, and equal dates are rejected when the last payday is shown. If those pass, the
		/// selected pay frequency picks one range rule.
		/// </summary>
		private bool ValidatePayDates()
		{
			bool isValid = true;
			if (_creditAppController != null)
			{
				string err = null;
				DateTime lastDateValue = dateTimeLastPaydate.Value.Date;
				DateTime nextDateValue = dateTimeNextPaydate.Value.Date;
				DateTime currDateValue = DateTime.Today.Date;

				// Last Paydate must be before today
				if (panelLastPayday.Visible && lastDateValue > currDateValue)
				{
					SetError(dateTimeLastPaydate, Err_LastPayDate);
					isValid = false;
				}

				// Next Paydate must be after today
				if (nextDateValue <= currDateValue)
				{
					SetError(dateTimeNextPaydate, Err_NextPayDate);
					isValid = false;
				}
				else if (panelLastPayday.Visible && nextDateValue == lastDateValue)
				{
					SetError(dateTimeLastPaydate, Err_PayDatesEqual);
					SetError(dateTimeNextPaydate, Err_PayDatesEqual);
					isValid = false;
				}
				// Paydate range checks
				if (isValid)
				{
					// The case numbers follow the order of
					// SecurePostFenvetoCreditApp.PayFrequenciesText as loaded in
					// InitializeIncomeGroup, so reordering that list changes which rule applies.
					// With nothing selected the index is -1 and no range rule runs.
					switch (listPayFrequency.SelectedIndex)
					{
						// Weekly
						case 0:	
							// Fails when the next payday lies more than the weekly limit past
							// today; if that limit were 7 and today the 10th, the 17th passes and
							// the 18th fails.
							if (nextDateValue > currDateValue.AddDays(SecurePostFenvetoCreditApp.DaysUntilNextWeeklyPaycheck))
							{
								err = String.Format(Err_NextPayDateDaysFromNow, SecurePostFenvetoCreditApp.DaysUntilNextWeeklyPaycheck);
								SetError(dateTimeNextPaydate, err);
							}
							break;
						// Bi-Weekly
						case 1: 
							if (nextDateValue > currDateValue.AddDays(SecurePostFenvetoCreditApp.DaysUntilNextBiWeeklyPaycheck))
							{
								err = String.Format(Err_NextPayDateDaysFromNow, SecurePostFenvetoCreditApp.DaysUntilNextBiWeeklyPaycheck);
								SetError(dateTimeNextPaydate, err);
							}
							break;
						// Monthly
						case 2:
							if (nextDateValue > currDateValue.AddDays(SecurePostFenvetoCreditApp.DaysUntilNextMonthlyPaycheck))
							{
								err = String.Format(Err_NextPayDateDaysFromNow, SecurePostFenvetoCreditApp.DaysUntilNextMonthlyPaycheck);
								SetError(dateTimeNextPaydate, err);
							}
							break;
						// Twice Monthly
						case 3:
							// Days between the two paydays, so a last payday on the 1st and a next
							// payday on the 16th give 15.
							int daysBetweenPaychecks = (nextDateValue - lastDateValue).Days;
							ValidateDaysBetweenPaychecks(daysBetweenPaychecks, SecurePostFenvetoCreditApp.MinDaysBetweenTwiceMonthlyPaycheck, SecurePostFenvetoCreditApp.MaxDaysBetweenTwiceMonthlyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, ref err);
							break;
					}
					// Every failing rule sets err, so err decides validity even when _setErrors
					// hides the message.
					if (!String.IsNullOrEmpty(err))
					{
						isValid = false;
					}
				}
			}
			return isValid;
		}

		/// <summary>
		/// Messages in the validation path go through here so _setErrors can suppress them; a null
		/// message removes a control's error.
		/// </summary>
		private void SetError(Control control, String errorMsg)
		{
			if (_setErrors)
			{
				errors.SetError(control, errorMsg);
			}
		}

		/// <summary>
		/// Runs the pin-pad flow the first time the panel is shown, only before validation has
		/// passed and only in sensitive-prompt mode: confirm or capture the phone and send a code,
		/// confirm the email, then focus the first empty required field once.
		/// </summary>
		public void SetPanelShown(bool shown)
		{
			if (shown && !_dataPrompted)
			{
				if (_cardReaderMgr != null && _supportsSensitiveDataPrompt)
				{
					// Verify phone number
					if (!_creditAppController.PhoneVerified)
					{
						this.lblMobilePhone.Focus();
						PromptForMobileConfirmation();
						if (!String.IsNullOrEmpty(txtMobilePhone.Text))
						{
							// showAlerts false skips the already-sent question and the success
							// message box; failures are still shown.
							SendMobileCode(false);
						}
					}

					// Capture email
					if (!_creditAppController.EmailConfirmed)
					{
						PromptForEmail();
					}
					else
					{
						SetEmailConfirmationText(Tristate.True);
					}

					_dataPrompted = true;

					if (!_focusInitialized)
					{
						FocusNextRequiredControl();
						_focusInitialized = true;
					}
				}
			}
		}

		/// <summary>
		/// ValidatePhone writes its formatted result into phone; if the consumer rejects the shown
		/// number phone is emptied, and an empty phone leads to a ten-digit pin-pad entry.
		/// </summary>
		private void PromptForMobileConfirmation()
		{
			string phone = txtMobilePhone.Text;
			if (Validation.ValidatePhone(phone, out phone) &&
				!String.IsNullOrEmpty(phone) &&
				!_cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Mobile Phone Number", "Is This Your Mobile Phone?", phone))
			{
				phone = String.Empty;
			}
			if (String.IsNullOrEmpty(phone))
			{
				String msg;
				_cardReaderMgr.PromptNumInput(this, PinPadPromptsConstants.MOBILE_PHONE_ID, 10, 10, false, out phone, out msg);
				if (!String.IsNullOrEmpty(msg))
				{
					// An ERR_INVALID_PROMPT message turns off sensitive-prompt mode; other errors
					// keep it on.
					SetSensitiveDataProperties(msg != HardwareMessaging.ERR_INVALID_PROMPT);
					Logger.Error("Error prompting for mobile phone number: " + msg);
				}
			}
			// The box always takes the outcome, which is empty if the prompt returned nothing.
			txtMobilePhone.Text = phone;
		}
		
		/// <summary>
		/// Switches the phone controls between pin-pad mode and typed entry and records the choice
		/// in _supportsSensitiveDataPrompt.
		/// </summary>
		private void SetSensitiveDataProperties(bool supportsSensitiveData)
		{
			btnClear.Visible = supportsSensitiveData;
			btnVerify.Visible = !supportsSensitiveData;

			if (supportsSensitiveData)
			{
				txtMobilePhone.ReadOnly = true;
				txtMobileCode.ReadOnly = true;
				// Read-only boxes are given the normal window colour so they do not look disabled.
				txtMobilePhone.BackColor = Color.FromKnownColor(KnownColor.Window);
				txtMobileCode.BackColor = Color.FromKnownColor(KnownColor.Window);
			}
			else
			{
				txtMobilePhone.ReadOnly = false;
				txtMobileCode.ReadOnly = false;
			}
			this._supportsSensitiveDataPrompt = supportsSensitiveData;
		}
		
		/// <summary>
		/// Asks the consumer to confirm a well-formed email that is not yet confirmed; an empty or
		/// badly formed address is left for the operator.
		/// </summary>
		private void PromptForEmail()
		{
			String error;
			if (!String.IsNullOrEmpty(txtEmail.Text) && !_emailConfirmed)
			{
				if (Validation.ValidateEmail(txtEmail.Text, out error))
				{
					_emailConfirmed = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Email", "Is This Email Correct?", txtEmail.Text);
					SetEmailConfirmationText(_emailConfirmed ? Tristate.True : Tristate.False);
					if (_emailConfirmed)
					{
						_previousEmail = txtEmail.Text.Trim();
					}
				}
			}
		}

		/// <summary>
		/// Null means not asked, False rejected and True confirmed; each sets _emailConfirmed, and
		/// a confirmed email disables the box so it cannot be changed afterwards.
		/// </summary>
		private void SetEmailConfirmationText(Tristate state)
		{
			switch(state)
			{
				case Tristate.Null:
					lblEmailConfirmation.Text = "Ask consumer for email";
					lblEmailConfirmation.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
					_emailConfirmed = false;
					break;
				case Tristate.False:
					lblEmailConfirmation.Text = "Email Invalid!";
					lblEmailConfirmation.ForeColor = Color.Red;
					_emailConfirmed = false;
					break;
				case Tristate.True:
					lblEmailConfirmation.Text = "Email Confirmed!";
					lblEmailConfirmation.ForeColor = Color.Green;
					errors.SetError(lblEmailConfirmation, String.Empty);
					_emailConfirmed = true;
					break;
			}
			txtEmail.Enabled = !_emailConfirmed;
		}

		/// <summary>
		/// Collects the phone on the pin pad using the MobilePhone prompt's length and masking
		/// settings; on success it stores the number and sends a code, otherwise it shows the
		/// error, may leave sensitive mode and moves focus off the phone box.
		/// </summary>
		private void PromptForMobilePhone(bool showAlerts)
		{
			if (_supportsSensitiveDataPrompt)
			{
				String value, error;
				PinPadPrompts prompt = PinPadPrompts.MobilePhone;
				DialogResult result = _cardReaderMgr.PromptNumInput(this, prompt.PromptId, prompt.MinInputLength, prompt.MaxInputLength, prompt.MaskInput, out value, out error);

				// Focus moves on before the result is inspected.
				FocusNextRequiredControl();

				if (result == DialogResult.OK && String.IsNullOrEmpty(error) && !String.IsNullOrEmpty(value))
				{
					this.txtMobilePhone.Text = value;
					_mobilePhoneGathered = true;
					SendMobileCode(showAlerts);
				}
				else
				{
					HardwareMessaging.ShowPromptErrorMessage(this, error);
					SetSensitiveDataProperties(error != HardwareMessaging.ERR_INVALID_PROMPT);
					TabToNextControl(this.txtMobilePhone);
				}
			}
		}

		private void TabToNextControl(Control control)
		{
			if (control != null)
			{
				// SelectNextControl moves forward, considers controls without tab stops too,
				// includes nested controls and wraps at the end.
				control.Parent.SelectNextControl(control, true, false, true, true);
			}
		}

		/// <summary>
		/// Resets the phone and everything that depends on it: the sent flag, code entry, the
		/// gathered code and the verification label.
		/// </summary>
		private void ClearMobileData()
		{
			txtMobilePhone.Clear();
			_mobilePhoneGathered = false;
			_codeSent = false;
			EnableCodeEntry(false);
			ClearMobileCodeEntry();
		}

		/// <summary>
		/// Typed-entry mode passes true to SendMobileCode, so the operator is asked before a resend
		/// and told when the code is sent.
		/// </summary>
		private void btnSendPin_Click(object sender, EventArgs e)
		{
			// Always show success if user can't display the pin pad
			SendMobileCode(!_supportsSensitiveDataPrompt);
		}

		/// <summary>
		/// Asks before clearing only when a phone is present; with an empty box the button does
		/// nothing.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			bool clearMobileData = false;
			if (!String.IsNullOrEmpty(txtMobilePhone.Text))
			{
				clearMobileData = MessageBox.Show(
						"Clearing the mobile number will also clear the mobile verification code." + Environment.NewLine + "Are you sure you wish to clear the mobile number?",
						"Clear Mobile Information",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes;
			}
			if (clearMobileData)
			{
				ClearMobileData();
			}
		}

		private void btnVerify_Click(object sender, EventArgs e)
		{
			VerifyCode();
		}

		/// <summary>
		/// Flags a malformed email; a valid, changed and unconfirmed address goes to the consumer
		/// for confirmation on readers supporting IActionPerformer.
		/// </summary>
		private void txtEmail_Leave(object sender, EventArgs e)
		{
			string email = txtEmail.Text.Trim();
			String value;
			if (!Validation.ValidateEmail(email, out value))
			{
				errors.SetError(txtEmail, "Invalid email");
			}
			else
			{
				if (_cardReaderMgr.SupportsIActionPerformer && email != _previousEmail && !_emailConfirmed && !String.IsNullOrEmpty(email))
				{
					bool isValid = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Email", "Is This Email Correct?", email);
					SetEmailConfirmationText(isValid ? Tristate.True : Tristate.False);
					if (isValid)
					{
						_previousEmail = email;
					}
					FocusNextRequiredControl();
				}
			}
		}

		/// <summary>
		/// In pin-pad mode entering the phone box starts the prompt instead of typing; if a phone
		/// was already gathered the operator must agree, otherwise focus goes to the Send Code
		/// button.
		/// </summary>
		private void txtMobilePhone_Enter(object sender, EventArgs e)
		{
			if (this._supportsSensitiveDataPrompt)
			{
				bool doPromt = true;
				if (_mobilePhoneGathered)
				{
					doPromt = MessageBox.Show(
								"Mobile phone has already been gathered? Entering a new phone will invalidate the mobile verification code."
									+ Environment.NewLine + "Do you wish to prompt again?",
								"Mobile Phone Information",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question) == DialogResult.Yes;
				}

				if (doPromt)
				{
					ClearMobileData();
					PromptForMobilePhone(false);
				}
				else
				{
					this.btnSendPin.Focus();
				}
			}
		}

		/// <summary>
		/// Used only when the reader lacks credit-app prompts. A changed number invalidates any
		/// sent or verified code, asking first if a code exists; answering No restores the previous
		/// number.
		/// </summary>
		private void txtMobilePhone_Leave(object sender, EventArgs e)
		{
			if (!_cardReaderMgr.SupportsCreditAppPrompts)
			{
				string phone = txtMobilePhone.Text.Trim();

				if (!String.IsNullOrEmpty(_previousMobilePhone) && phone != _previousMobilePhone)
				{
					bool retainValue;
					if (_mobileVerified || _codeSent)
					{
						retainValue = MessageBox.Show(
							"Changing the phone number will invalidate the mobile verification code."
								+ Environment.NewLine + "Are you sure you wish to use this new number?",
							"Mobile Phone Verification",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question) == DialogResult.Yes;
					}
					else
					{
						retainValue = true;
					}

					if (retainValue)
					{
						this._codeSent = false;
						_mobileVerified = false;
						_previousMobilePhone = phone;
						// With _codeSent false and the VERIFY_UNINIT code, no entry can verify
						// until a new code is sent.
						_generatedCode = VERIFY_UNINIT;
						txtMobileCode.Clear();
						SetLabelValidityState(Tristate.Null);
						EnableCodeEntry(false);
					}
					else
					{
						txtMobilePhone.Text = _previousMobilePhone;
					}
				}
				else
				{
					_previousMobilePhone = phone;
				}
			}
		}

		/// <summary>
		/// In pin-pad mode entering the code box starts the code prompt, asking first if a code was
		/// already gathered.
		/// </summary>
		private void txtMobileCode_Enter(object sender, EventArgs e)
		{
			if (this._supportsSensitiveDataPrompt)
			{
				bool gatherNumber = true;
				if (_mobileCodeGathered)
				{
					gatherNumber = MessageBox.Show(
						"Mobile verificaiton code has already been gathered from the consumer."
							+ Environment.NewLine + "Do you wish to ask the consumer again?",
						"Mobile Phone Verification",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes;
				}
				if(gatherNumber)
				{
					this.txtMobileCode.Clear();
					this._mobileCodeGathered = false;
					PromptForMobileCode();
				}
			}
		}

		/// <summary>
		/// Generates a fresh code and keeps code entry disabled until the SMS is accepted; it then
		/// enables entry and, in pin-pad mode, prompts for the code.
		/// </summary>
		private void SendMobileCode(bool showAlerts)
		{
			bool sendCode = true;
			bool gatherNumber = false;
			string phone = txtMobilePhone.Text.Trim();
			if (!String.IsNullOrEmpty(phone))
			{
				if (this._codeSent && showAlerts)
				{
					sendCode = MessageBox.Show(
								"A mobile verification code has already been sent." 
										+ Environment.NewLine + "Do you wish to send another verification code?",
								"Mobile Phone Verification",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question) == DialogResult.Yes;
				}
				if (sendCode)
				{
					// Cleared before sending so a failed send does not leave an earlier code
					// usable.
					this._codeSent = false;
					GenerateCode(MOBILE_CODE_LENGTH);
					EnableCodeEntry(false);
					ClearMobileCodeEntry();
					if (SendSmsMessage(phone, _generatedCode))
					{
						this._codeSent = true;
						_previousMobilePhone = phone;
						gatherNumber = true;
						if (showAlerts)
						{
							String value;
							Validation.ValidatePhone(phone, out value);
							MessageBox.Show("Mobile verification code sent to " + value + "!",
											"Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.None);
						}
						EnableCodeEntry(true);
					}
					else
					{
						MessageBox.Show("Error occurred sending mobile verification code",
										"Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show("A mobile phone is required to send a mobile verification code",
								"Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			if (gatherNumber && this._supportsSensitiveDataPrompt)
			{
				PromptForMobileCode();
			}
		}

		/// <summary>
		/// Builds each digit from one random byte; bytes 250 to 255 are drawn again so the 250 kept
		/// values split evenly, 25 per digit, so byte 137 gives '7' and byte 253 is redrawn.
		/// </summary>
		private void GenerateCode(int codeLength)
		{
			char[] chars = new char[codeLength];

			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				byte[] buffer = new byte[1];
				for (int i = 0; i < chars.Length; i++)
				{
					do
					{
						random.GetBytes(buffer);
					} while (buffer[0] >= 250);
					chars[i] = (char)('0' + buffer[0] % 10);
				}
			}

			_generatedCode = new string(chars, 0, chars.Length);

			// Only a zero length gives an empty string, which becomes VERIFY_UNINIT.
			if (String.IsNullOrEmpty(_generatedCode))
			{
				_generatedCode = VERIFY_UNINIT;
			}
		}

		/// <summary>
		/// Sends the code through UIDLLService and returns true only when the response status
		/// contains "Accepted"; any exception is logged and counts as failure, and the wait cursor
		/// is reset in finally.
		/// </summary>
		private bool SendSmsMessage(string phoneNumber, string code)
		{
			bool success = false;
			if (!String.IsNullOrEmpty(phoneNumber))
			{
				responseDetails response = null;
				this.Cursor = Cursors.WaitCursor;
				try
				{
					UIDLLService service = new UIDLLService();
					// The code travels in pin, separate from the message text.
					PhoneMessageInfo info = new PhoneMessageInfo()
					{
						phonenumber = phoneNumber,
						pin = _generatedCode,
						message = "This is your mobile verification code: "
					};
					response = service.sendSmsMessage(info);
				}
				catch (Exception ex)
				{
					Logger.Error("Error sending mobile verification code: " + ex.Message);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
				if (response != null && !String.IsNullOrEmpty(response.status))
				{
					success = response.status.Contains("Accepted");
				}
			}
			return success;
		}

		/// <summary>
		/// Sizes the pin-pad entry to exactly the current code's length, shows the phone on the
		/// line display when supported, and verifies any entered code at once.
		/// </summary>
		private void PromptForMobileCode()
		{
			if (_supportsSensitiveDataPrompt)
			{
				String value, error;
				PinPadPrompts prompt = PinPadPrompts.MobilePin;
				prompt.MinInputLength =
				prompt.MaxInputLength = _generatedCode.Length;
				String phone;
				if (_cardReaderMgr.SupportsCreditAppPrompts &&
					Validation.ValidatePhone(txtMobilePhone.Text, out phone))
				{
					// The text says 6 digits, matching MOBILE_CODE_LENGTH.
					_cardReaderMgr.SetLineDisplays("Please enter the 6-digit verification code",
						"that was delivered via text to:",
						phone);
				}

				DialogResult result =
					_cardReaderMgr.PromptNumInput(this, prompt.PromptId, prompt.MinInputLength, prompt.MaxInputLength, prompt.MaskInput, out value, out error);

				if (result == DialogResult.OK && String.IsNullOrEmpty(error) && !String.IsNullOrEmpty(value))
				{
					txtMobileCode.Text = value;
					_mobileCodeGathered = true;
					VerifyCode();
				}
				else
				{
					if (!String.IsNullOrEmpty(error))
					{
						HardwareMessaging.ShowPromptErrorMessage(this, error);
						SetSensitiveDataProperties(error != HardwareMessaging.ERR_INVALID_PROMPT);
					}
					_mobileCodeGathered = false;
				}
			}
		}

		/// <summary>
		/// Checks in order that a phone exists, that a code was sent, then that the trimmed entry
		/// equals the generated code exactly; success locks the phone controls and records
		/// verification and its timestamp in the controller.
		/// </summary>
		private void VerifyCode()
		{
			if(String.IsNullOrEmpty(txtMobilePhone.Text.Trim()))
			{
				MessageBox.Show("A mobile phone is required to verify a mobile code",
								"Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if(!_codeSent)
			{
				MessageBox.Show("A mobile verification code has not been sent to the mobile phone. Please send the mobile verification code first",
								"Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				string codeEntered = txtMobileCode.Text.Trim();
				_mobileVerified = codeEntered == _generatedCode;
				SetLabelValidityState(_mobileVerified ? Tristate.True : Tristate.False);
				if (_mobileVerified)
				{
					ConfigureForVerifiedMobile();
					_creditAppController.PhoneVerified = true;
					_creditAppController.SetField(CreditAppFieldId.MOBILE_VERIFIED_TIMESTAMP, DateTime.Now, true);
				}
			}
		}

		/// <summary>
		/// Locks every phone and code control so a verified number cannot be changed or verified
		/// again.
		/// </summary>
		private void ConfigureForVerifiedMobile()
		{
			txtMobileCode.Enabled = false;
			txtMobilePhone.Enabled = false;
			btnSendPin.Enabled = false;
			btnVerify.Enabled = false;
			btnClear.Enabled = false;
		}

		private void EnableCodeEntry(bool enable)
		{
			txtMobileCode.Enabled = enable;
			btnVerify.Enabled = enable;
		}

		private void ClearMobileCodeEntry()
		{
			txtMobileCode.Clear();
			_mobileCodeGathered = false;
			SetLabelValidityState(Tristate.Null);
		}

		/// <summary>
		/// True shows Verified and removes any error on the label, False shows Invalid Code, and
		/// Null resets to Not Verified.
		/// </summary>
		private void SetLabelValidityState(Tristate state)
		{
			if (state == Tristate.True)
			{
				lblVerify.Text = "Verified!";
				lblVerify.ForeColor = Color.Green;
				errors.SetError(lblVerify, String.Empty);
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

		/// <summary>
		/// For an application CreditAppUtil.IsFenveto accepts, the frequency is stored at once and
		/// the last-payday field is reloaded, since its label and visibility are read back from the
		/// controller.
		/// </summary>
		private void listPayFrequency_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
			{
				_creditAppController.SetField(CreditAppFieldId.PAY_FREQUENCY, listPayFrequency.Text, true);
				SetupLastPayday();
			}
		}

		private void SetupLastPayday()
		{
			CreditAppFieldId lastPayday = CreditAppFieldId.LAST_PAYDAY;
			object lastPaydayValue = _creditAppController.GetField(lastPayday).GetValue();
			lblLastPaydate.Text = _creditAppController.GetLabelText(lastPayday);
			if (lastPaydayValue != null && lastPaydayValue is DateTime)
			{
				DateTime date = (DateTime)lastPaydayValue;
				dateTimeLastPaydate.Text = date.ToString("ddd") + date.ToString("MM/dd/yyyy");
			}
			panelLastPayday.Visible = !String.IsNullOrEmpty(lblLastPaydate.Text);
		}

		/// <summary>
		/// Joins the description lines with CRLF and no trailing break, so {"A","B"} gives
		/// "A\r\nB"; a null array leaves the label empty.
		/// </summary>
		private void SetIncomeDescription()
		{
			String[] incomeDescription = CreditAppUtil.GetIncomeDescription(_creditAppController.NextApplication, true);
			String description = String.Empty;
			if (incomeDescription != null)
			{
				for (int i=0; i < incomeDescription.Length; i++)
				{
					description += incomeDescription[i];
					if (i != incomeDescription.Length - 1)
					{
						description += "\r\n";
					}
				}
			}
			lblIncomeDescription.Text = description;
		}

		#region "Panel Values / Index Lookups"
		/// <summary>
		/// Takes the controls' current values without validation: income that fails to parse is 0
		/// and account type is CHECKING when neither button is checked.
		/// </summary>
		public Dictionary<CreditAppFieldId, Object> GetPanelValues()
		{
			Dictionary<CreditAppFieldId, Object> values = new Dictionary<CreditAppFieldId, Object>();
			CreditAppFieldId mobilePhone	= CreditAppFieldId.MOBILE_PHONE;
			CreditAppFieldId email			= CreditAppFieldId.EMAIL;
			CreditAppFieldId married		= CreditAppFieldId.MARRIED;
			CreditAppFieldId payFrequency	= CreditAppFieldId.PAY_FREQUENCY;
			CreditAppFieldId lastPayday		= CreditAppFieldId.LAST_PAYDAY;
			CreditAppFieldId nextPayday		= CreditAppFieldId.NEXT_PAYDAY;
			CreditAppFieldId monthlyIncome	= CreditAppFieldId.MONTHLY_GROSS_INCOME;
			CreditAppFieldId accountType	= CreditAppFieldId.ACCOUNT_TYPE;
			CreditAppFieldId routingNumber	= CreditAppFieldId.ROUTING_NUMBER;
			CreditAppFieldId bankingNumber	= CreditAppFieldId.ACCOUNT_NUMBER;

			String mobilePhoneValue		= txtMobilePhone.Text;
			String emailValue			= txtEmail.Text;
			bool marriedValue			= radioButtonYes.Checked;
			String payFrequencyValue	= listPayFrequency.Text;
			DateTime lastPaydayValue	= dateTimeLastPaydate.Value;
			DateTime nextPaydayValue	= dateTimeNextPaydate.Value;
			int.TryParse(txtMonthlyGrossIncome.Text, out int monthlyIncomeValue);
			String abaValue				= txtRoutingNumber.Text;
			String bankValue			= txtAccountNumber.Text;

			AccountType accountTypeValue = AccountType.CHECKING;
			if (radioButtonChecking.Checked)
			{
				accountTypeValue = AccountType.CHECKING;
			}
			else if(radioButtonSavings.Checked)
			{
				accountTypeValue = AccountType.SAVINGS;
			}

			values.Add(mobilePhone, mobilePhoneValue);
			values.Add(email, emailValue);
			values.Add(married, marriedValue);
			values.Add(payFrequency, payFrequencyValue);
			values.Add(lastPayday, lastPaydayValue);
			values.Add(nextPayday, nextPaydayValue);
			values.Add(monthlyIncome, monthlyIncomeValue);
			values.Add(routingNumber, abaValue);
			values.Add(bankingNumber, bankValue);
			values.Add(accountType, accountTypeValue);

			return values;
		}
		#endregion "Panel Values / Index Lookups"
		public bool IsCoAppPanel()
		{
			return false;
		}

		/// <summary>
		/// Runs the lookup when the text holds exactly nine digits once non-digits are removed and
		/// differs from the last looked-up text; the error label is refreshed either way, so
		/// shorter input keeps the last result.
		/// </summary>
		private void txtRoutingNumber_Validated(object sender, EventArgs e)
		{
			if (Validation.DigitsOnly(txtRoutingNumber.Text).Length == 9 && 
				_lastValidatedRoutingNum != txtRoutingNumber.Text)
			{
				ValidateRoutingNumber();
			}
			SetRoutingNumberError();
		}

		private bool ValidateRoutingNumber()
		{
			// The text is recorded before the lookup, so a failing number is also not looked up
			// again until it changes.
			_lastValidatedRoutingNum = txtRoutingNumber.Text;
			_routingNumberValid = SecurePostCardTypeLookup.RoutingNumberLookup(txtRoutingNumber.Text);
			return _routingNumberValid;
		}

		private void SetRoutingNumberError()
		{
			if (!_routingNumberValid)
			{
				SetError(lblRoutingNumber, "Invalid routing number");
			}
			else
			{
				SetError(lblRoutingNumber, null);
			}
		}

		/// <summary>
		/// Pairs each required field with its control; FocusNextRequiredControl walks these to find
		/// the first empty one.
		/// </summary>
		private void InitializeRequiredFieldsForFocusing()
		{
			AddRequiredFieldForFocus(CreditAppFieldId.MOBILE_PHONE, txtMobilePhone);
			AddRequiredFieldForFocus(CreditAppFieldId.EMAIL, txtEmail);
			AddRequiredFieldForFocus(CreditAppFieldId.MONTHLY_GROSS_INCOME, txtMonthlyGrossIncome);
			AddRequiredFieldForFocus(CreditAppFieldId.PAY_FREQUENCY, listPayFrequency);
			AddRequiredFieldForFocus(CreditAppFieldId.NEXT_PAYDAY, dateTimeNextPaydate);
			AddRequiredFieldForFocus(CreditAppFieldId.LAST_PAYDAY, dateTimeLastPaydate);
			AddRequiredFieldForFocus(CreditAppFieldId.ROUTING_NUMBER, txtRoutingNumber);
			AddRequiredFieldForFocus(CreditAppFieldId.ACCOUNT_NUMBER, txtAccountNumber);
		}

		private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
		{
			if (_creditAppController.GetField(field).IsRequired())
			{
				// Dictionary.Add throws on a duplicate key, so each field may be registered only
				// once.
				_requiredFields.Add(_creditAppController.GetField(field), control);
			}
		}

		/// <summary>
		/// Focuses the first visible required control that is still empty and stops; before focus
		/// is first initialized, fields marked Promptable are passed over.
		/// </summary>
		public void FocusNextRequiredControl()
		{
			foreach (KeyValuePair<CreditAppField, Control> entry in _requiredFields)
			{
				// Visible is false for a control inside a hidden panel, so fields in hidden panels
				// are not focused.
				if (entry.Value.Visible)
				{
					bool doFocus = false;
					if (entry.Value is MaskedTextBox masked)
					{
						MaskFormat oldValue = masked.TextMaskFormat;
						// The mask format is switched to exclude prompts and literals just for
						// this check, so an untouched 000-000-0000 mask reads as empty, and then
						// restored.
						masked.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
						doFocus = String.IsNullOrEmpty(masked.Text.Trim());
						masked.TextMaskFormat = oldValue;
					}
					else
					{
						doFocus = String.IsNullOrEmpty(entry.Value.Text);
					}
					if (!this._focusInitialized)
					{
						doFocus = doFocus && !entry.Key.Promptable;
					}
					if (doFocus)
					{
						entry.Value.Focus();
						break;
					}
				}
			}
		}
	}
}
