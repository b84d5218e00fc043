/*
 * Runs the card-sale dialog. The constructor builds the form and creates and initialises the
 * card-reader and signature-pad managers. It fills fields from QuataTra.Parameters and
 * DalvoNo.Settings, making them read-only when LockParams is set, shows or hides groups per
 * feature flags, and attaches the Validated and other event handlers. Validation helpers such as
 * AVSLevelValidated set or clear field errors on the address and zip boxes. Read-only properties
 * turn the text boxes into decimal amounts and an account number, and the PinlessDebit setter
 * changes m_Result.TransactionType, the result object shared with the caller.
 */
using IxtaNia.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace IxtaNia
{
	internal partial class CreditCardSaleDlg : Form
	{
		public CreditCardSaleDlg(ref SecurePostUIResult result)
		{
			// InitializeComponent must run first because every later line touches the
			// designer-created controls, including the layout scaling and the token mask added to
			// tableToken.
			InitializeComponent();
			MonoLayout.Apply(this, new SizeF(6F, 13F));

			// __ no Token masking control available on Designer - add it to the layout
			tableToken.Controls.Add(txtToken.Mask, 1, 0);

			this.Icon = Resources.DraviLio;
			this.TopMost = true;

			// Resets every per-dialog flag before any handler that reads them can run; the
			// handlers are attached further down.
			m_strCCType = null;	// __ Default to null
			m_bFormErrors = false;
			m_bUseToken = false;
			m_bPinlessDebit = false;
			m_bShown = false;
			m_bFocusCCNumber = false;
			m_bPreProcessedSale = false;
			m_preProcessedEmvNorleTra = null;
			m_bSwipeEntered = false;
			m_bTriggerCreditAppPopup = DalvoNo.Settings.CreditFacilityPopup;

			this.m_CardReaderMgr = new CardReaderMgr();

			// The reader must be initialised here because its SupportsKeyed answer decides, near
			// the end of the constructor, whether keyed card entry is locked.
			m_CardReaderMgr.Init(QuataTra.Parameters.CardReader);

			m_SignaturePadMgr = new SignaturePadMgr();

			m_SignaturePadMgr.Init(QuataTra.Parameters.SignaturePad);

			m_Result = result;
			// Month and year are captured once, so the expiry lists reflect the moment the dialog
			// was built, not when the user picks a date.
			m_nCurMonth = DateTime.Now.Month;
			m_nCurYear = DateTime.Now.Year;

			// Fills fifteen selectable years starting with the current one: for current year Y the
			// items are Y, Y+1, … Y+14.
			for (int i = m_nCurYear; i < m_nCurYear + 15; i++)
			{
				cmbExpYr.Items.Add(i);
			}

			cmbBillState.Items.AddRange(USStates.StateNames);

			m_FleetCard = null;
			m_strFCLineItems = null;
			m_bUsingDefFCLineItems = false;

			// __ Fleet card dialog services mapped to the xml tag names
			m_FleetCardServicePrompts = new Dictionary<string, Control>(9);
			// Keys are the line-item tag names used to find the matching fleet-card prompt box;
			// Dictionary.Add throws on a repeated key, so each tag may appear only once.
			m_FleetCardServicePrompts.Add("OdometerReading", txtFCOdometer);
			m_FleetCardServicePrompts.Add("VehicleID", txtFCVehicleID);
			m_FleetCardServicePrompts.Add("DriverID", txtFCDriverID);
			m_FleetCardServicePrompts.Add("DepartmentNumber", txtFCDepartmentNum);
			m_FleetCardServicePrompts.Add("JobNumber", txtFCJobNum);
			m_FleetCardServicePrompts.Add("DLNum", txtFCDLNum);
			m_FleetCardServicePrompts.Add("MiscNumericData", txtFCMiscNumericData);
			m_FleetCardServicePrompts.Add("IDNumber", txtFCIDNumber);
			m_FleetCardServicePrompts.Add("PurchaseDevSequenceNumber", txtFCPurDevSeqNum);
			m_FleetCardServicePrompts.Add("PONumber", txtFCPONumber);

			this.Load += new EventHandler(CreditCardSaleDlg_Load);
			this.Shown += new EventHandler(CreditCardSaleDlg_Shown);
			this.FormClosing += new FormClosingEventHandler(CreditCardSaleDlg_FormClosing);

			txtAmount.Validated += new EventHandler(txtAmount_Validated);
			txtTaxAmount.Validated += new EventHandler(txtTaxAmount_Validated);
			txtCashback.Validated += new EventHandler(txtCashback_Validated);
			txtClinicAmount.Validated += new EventHandler(txtClinicAmount_Validated);
			txtRXAmount.Validated += new EventHandler(txtRXAmount_Validated);
			txtDentalAmount.Validated += new EventHandler(txtDentalAmount_Validated);
			txtVisionAmount.Validated += new EventHandler(txtVisionAmount_Validated);
			txtTotalHealthCareAmount.Validated += new EventHandler(txtTotalHealthCareAmount_Validated);
			txtOrderAmount.Validated += new EventHandler(txtOrderAmount_Validated);
			txtVoucherSerialNumber.Validated += new EventHandler(txtVoucherSerialNumber_Validated);

			chkTaxExempt.CheckedChanged += new EventHandler(chkTaxExempt_CheckedChanged);
			txtCCName.Validated += new EventHandler(txtCCName_Validated);
			txtCCNumber.Validated += new EventHandler(txtCCNumber_Validated);
			txtCCNumber.LostFocus += new EventHandler(txtCCNumber_LostFocus);
			txtCCMask.GotFocus += new EventHandler(txtCCMask_GotFocus);
			txtCCNumber.Click += new EventHandler(txtCCNumber_Click);

			// Both expiry combos share one commit handler and one Validated handler, so month and
			// year are checked together whichever one changes.
			cmbExpMo.SelectionChangeCommitted += new EventHandler(cmbExpYr_SelectionChangeCommitted);
			cmbExpYr.SelectionChangeCommitted += new EventHandler(cmbExpYr_SelectionChangeCommitted);
			cmbExpMo.Validated += new EventHandler(cmbExpYr_Validated);
			cmbExpYr.Validated += new EventHandler(cmbExpYr_Validated);

			txtCVV2.Validated += new EventHandler(txtCVV2_Validated);
			tableExpCVV.VisibleChanged += new EventHandler(tableExpCVV_VisibleChanged);

			txtFCRC.TextChanged += new EventHandler(txtFCRC_TextChanged);
			txtFCRC.Validated += new EventHandler(txtFCRC_Validated);

			chkAccountLookup.CheckedChanged += new EventHandler(chkAccountLookup_CheckedChanged);

			comboPromoCodes.SelectedIndexChanged += new EventHandler(ComboPromoCodes_SelectedIndexChanged);

			cmbTicketTerms.Items.AddRange(SecurePost.GetTicketTermOptions());

			this.cmbTicketTerms.SelectedIndexChanged += new System.EventHandler(this.cmbTicketTerms_SelectedIndexChanged);
			this.cmbTicketTerms.VisibleChanged += new EventHandler(cmbTicketTerms_VisibleChanged);
			this.cmbTicketTerms.Validated += new EventHandler(cmbTicketTerms_Validated);

			txtBillAddr1.Validated += new EventHandler(txtBillAddr1_Validated);
			txtBillCity.Validated += new EventHandler(txtBillCity_Validated);
			cmbBillState.Validated += new EventHandler(cmbBillState_Validated);
			txtBillZip.Validated += new EventHandler(txtBillZip_Validated);
			txtPhone.Validated += new EventHandler(txtPhone_Validated);
			txtEmail.Validated += new EventHandler(txtEmail_Validated);

			txtSSN.Validated += new EventHandler(txtSSN_Validated);
			txtPhotoIDExpDate.Validated += new EventHandler(txtPhotoIDExpDate_Validated);

			txtPromoCode.Validated += new EventHandler(txtPromoCode_Validated);

			cmbRecurBillCycle.Validated += new EventHandler(cmbRecurBillCycle_Validated);
			txtRecurCycleNum.Validated += new EventHandler(txtRecurCycleNum_Validated);
			dateStartRecur.Validated += new EventHandler(dateStartRecur_Validated);
			txtRecurAmount.Validated += new EventHandler(txtRecurAmount_Validated);

			if (QuataTra.Parameters.CenterScreen)
			{
				this.StartPosition = FormStartPosition.CenterScreen;
			}

			if (QuataTra.Parameters.EnableEBT)
			{
				GrpTrans.Visible = true;
				rdRetail.Visible = true;
				rdEBT.Visible = true;
				cmbEBTType.Visible = true;

				// Only these EBT subtypes pre-select the EBT radio; the balance-inquiry subtypes
				// check it but set no EBT type in the switch below.
				if ((QuataTra.Parameters.TransactionSubType == "EBT" ||
				   QuataTra.Parameters.TransactionSubType == "EBT_CASHBENEFITSALE" ||
				   QuataTra.Parameters.TransactionSubType == "EBT_FOODSTAMPSALE" ||
				   QuataTra.Parameters.TransactionSubType == "EBT_FOODSTAMPVOUCHERSALE" ||
				   QuataTra.Parameters.TransactionSubType == "EBT_CASHBENEFITWITHDRAWAL" ||
				   QuataTra.Parameters.TransactionSubType == "EBT_BALANCEINQUIRY" ||
				   QuataTra.Parameters.TransactionSubType == "EBT_FOODSTAMPBALANCEINQUIRY" ||
				   QuataTra.Parameters.TransactionSubType == "EBT_CASHBENEFITBALANCEINQUIRY"))
				{
					GrpTrans.Visible = true;
					rdRetail.Visible = true;
					rdEBT.Visible = true;
					cmbEBTType.Visible = true;
					rdEBT.Checked = true;

					// EBT type indices are fixed: 0 cash-benefit sale, 1 food-stamp sale, 2
					// food-stamp voucher sale, 3 cash-benefit withdrawal. Cashback and the
					// recurring section read these same indices and radio states later.
					switch(QuataTra.Parameters.TransactionSubType)
                    {
						case "EBT_CASHBENEFITSALE":
							cmbEBTType.SelectedIndex = 0;
							if (QuataTra.Parameters.LockParams) cmbEBTType.Enabled = false;
							break;
						case "EBT_FOODSTAMPSALE":
							cmbEBTType.SelectedIndex = 1;
							if (QuataTra.Parameters.LockParams) cmbEBTType.Enabled = false;
							break;
						case "EBT_FOODSTAMPVOUCHERSALE":
							cmbEBTType.SelectedIndex = 2;
							// An approval code is pre-filled only when it is non-empty and
							// alphanumeric; otherwise the box stays blank and editable.
							if (!string.IsNullOrEmpty(QuataTra.Parameters.EBTApprovalCode) && Validation.IsAlphaNumeric(QuataTra.Parameters.EBTApprovalCode))
							{
								txtEBTApprovalCode.Text = QuataTra.Parameters.EBTApprovalCode;

								if (QuataTra.Parameters.LockParams)
								{
									txtEBTApprovalCode.ReadOnly = true;
								}
							}
							if (!string.IsNullOrEmpty(QuataTra.Parameters.VoucherSerialNumber))
							{
								txtVoucherSerialNumber.Text = QuataTra.Parameters.VoucherSerialNumber;

								if (QuataTra.Parameters.LockParams)
								{
									txtVoucherSerialNumber.ReadOnly = true;                                  
								}
							}
							if (QuataTra.Parameters.LockParams) cmbEBTType.Enabled = false;
							break;
						case "EBT_CASHBENEFITWITHDRAWAL":
							cmbEBTType.SelectedIndex = 3;
							if (QuataTra.Parameters.LockParams) cmbEBTType.Enabled = false;
							break;
					}
				}
            }

			if (QuataTra.Parameters.EnableFSA)
			{
				GrpTrans.Visible = true;
				rdRetail.Visible = true;
				rdHealthCare.Visible = true;

				if (QuataTra.Parameters.TransactionSubType == "FSA")
				{
					rdHealthCare.Checked = true;
					lblClinicAmount.Visible = true;
					lblRXAmount.Visible = true;
					lblDentalAmount.Visible = true;
					lblVisionAmount.Visible = true;
					lblTotalHealthCareAmount.Visible = true;
					txtClinicAmount.Visible = true;
					txtRXAmount.Visible = true;
					txtDentalAmount.Visible = true;
					txtVisionAmount.Visible = true;
					txtTotalHealthCareAmount.Visible = true;
				}
				

				// Each health-care amount is pre-filled only when it is positive, so zero or
				// negative parameters leave the box empty.
				if (QuataTra.Parameters.ClinicAmount > 0)
				{
					InitLockableField(QuataTra.Parameters.ClinicAmount, txtClinicAmount);
				}

				if (QuataTra.Parameters.DentalAmount > 0)
				{
					InitLockableField(QuataTra.Parameters.DentalAmount, txtDentalAmount);
				}

				if (QuataTra.Parameters.RXAmount > 0)
				{
					InitLockableField(QuataTra.Parameters.RXAmount, txtRXAmount);
				}

				if (QuataTra.Parameters.VisionAmount > 0)
				{
					InitLockableField(QuataTra.Parameters.VisionAmount, txtVisionAmount);
				}

				if (QuataTra.Parameters.TotalHealthCareAmount > 0)
				{
					InitLockableField(QuataTra.Parameters.TotalHealthCareAmount, txtTotalHealthCareAmount);
				}
			}

			if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantOrderNumber))
			{
				InitLockableField(QuataTra.Parameters.MerchantOrderNumber, txtMerchantOrderNumber);
			}

			// Earliest allowed recurring start is tomorrow; a start date of today or earlier
			// cannot be picked.
			dateStartRecur.MinDate = DateTime.Now.Date.AddDays(1);

			// Relies on rdEBT and rdHealthCare having been checked by the EBT and FSA blocks
			// above, so those blocks must stay before this one.
			if (QuataTra.Parameters.EnableRecur && !rdEBT.Checked && rdHealthCare.Checked == false) //don't show Recurring section for EBT or HealthCare
			{
				bool showRecur;
				showRecur = QuataTra.Parameters.EnableRecur;

				tbRecurring.Visible = showRecur;

				if (QuataTra.Parameters.RecurCreate)
				{
					chkRecurActive.Checked = QuataTra.Parameters.RecurCreate;
					tbRecurParameters.Enabled = chkRecurActive.Checked;
					tbRecurParameters.Visible = true;

					if (QuataTra.Parameters.RecurAmount > 0)
					{
						InitLockableField(QuataTra.Parameters.RecurAmount, txtRecurAmount);
					}
					
					// Only cycle values 0 to 11 are used as a combo index; anything outside leaves
					// the default selection.
					if (QuataTra.Parameters.RecurBillingCycle >= 0 && QuataTra.Parameters.RecurBillingCycle < 12)
					{
							cmbRecurBillCycle.SelectedIndex = (int)QuataTra.Parameters.RecurBillingCycle;
							if (QuataTra.Parameters.LockParams) cmbRecurBillCycle.Enabled = false;
					}

					// -1 means no limit and disables the count box, 0 forces cycle index 0 with a
					// count of "0", and a positive value is shown as the count. Values below -1
					// are ignored.
					if (QuataTra.Parameters.RecurBillMax >= -1)
					{
						if (QuataTra.Parameters.RecurBillMax == -1) // No Limit
						{
							chkRecurNoLimit.Checked = true;
							txtRecurCycleNum.Enabled = false;
						}
						else if (QuataTra.Parameters.RecurBillMax == 0) // Special "one-time" billing
						{
							cmbRecurBillCycle.SelectedIndex = 0;
							txtRecurCycleNum.Text = QuataTra.Parameters.RecurBillMax.ToString("0");
						}
						else
						{
							txtRecurCycleNum.Text = QuataTra.Parameters.RecurBillMax.ToString("0");
						}

						if (QuataTra.Parameters.LockParams)
						{
							txtRecurCycleNum.ReadOnly = true;
							chkRecurNoLimit.Enabled = false;
						}
					}

					// The start date must be exactly eight digits in month, day, four-digit-year
					// order and not earlier than today, or the picker keeps its default.
					if (QuataTra.Parameters.RecurStartDate.Length == 8 && Validation.IsDigitsOnly(QuataTra.Parameters.RecurStartDate))
					{
						DateTime startDate;
						try
						{
							if (DateTime.TryParseExact(QuataTra.Parameters.RecurStartDate, "MMddyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate) && startDate >= DateTime.Today)
								dateStartRecur.Text = FormatDate(QuataTra.Parameters.RecurStartDate);
						}
						catch
						{
							// unparsable date
						}
					}
				}

			}

			// Amounts are formatted with two decimals by InitLockableField; a zero or negative
			// amount leaves the box empty.
			if (QuataTra.Parameters.Amount > 0)
			{
				InitLockableField(QuataTra.Parameters.Amount, txtAmount);
			}

			if (QuataTra.Parameters.OrderAmount > 0)
			{
				InitLockableField(QuataTra.Parameters.OrderAmount, txtOrderAmount);
			}

			if (QuataTra.Parameters.HideTax)
			{
				ToggleTaxFields(false);
			}
			else
			{
				// Unlike the other amounts, a tax of zero is accepted here, but only when the
				// caller flagged the tax amount as provided.
				if (QuataTra.Parameters.TaxAmount >= 0 && QuataTra.Parameters.TaxAmountProvided)
				{
					InitLockableField(QuataTra.Parameters.TaxAmount, txtTaxAmount);
				}

				if (QuataTra.Parameters.TaxExempt)
				{
					chkTaxExempt.Checked = QuataTra.Parameters.TaxExempt;
					chkTaxExempt.Enabled = !QuataTra.Parameters.LockParams;
				}
			}

			if (!QuataTra.Parameters.DisableCashback)
			{
				if (QuataTra.Parameters.CashbackAmount > 0)
				{
					InitLockableField(QuataTra.Parameters.CashbackAmount, txtCashback);
				}
			}

			if (!string.IsNullOrEmpty(QuataTra.Parameters.CCName))
			{
				txtCCName.Text = QuataTra.Parameters.CCName;
				// Calls the Validated handler directly with null arguments so pre-filled values
				// get the same checks as typed ones; these handlers must therefore tolerate a null
				// sender.
				txtCCName_Validated(null, null);
			}

			if (!string.IsNullOrEmpty(QuataTra.Parameters.ExpMon) && !string.IsNullOrEmpty(QuataTra.Parameters.ExpYear))
			{
				cmbExpMo.Text = QuataTra.Parameters.ExpMon;
				// That year is added explicitly because the year list only covers the fifteen
				// years from now, so the value would otherwise not be among the items.
				if (QuataTra.Parameters.ExpYear == "2049")
				{
					AddExpYr(QuataTra.Parameters.ExpYear, cmbExpYr);
				}

				cmbExpYr.Text = QuataTra.Parameters.ExpYear;
			}

			// The address group is hidden only when both conditions hold; a non-empty AvsAccept
			// setting keeps it visible even if hiding was requested.
			if (QuataTra.Parameters.HideAddressGroup && string.IsNullOrEmpty(DalvoNo.Settings.AvsAccept))
			{
				grpAddress.Hide();
			}
			else
			{
				if (!string.IsNullOrEmpty(QuataTra.Parameters.BillAddr1))
				{
					txtBillAddr1.Text = QuataTra.Parameters.BillAddr1;
					txtBillAddr1_Validated(null, null);
				}

				txtBillAddr2.Text = QuataTra.Parameters.BillAddr2;

				if (!string.IsNullOrEmpty(QuataTra.Parameters.BillCity))
				{
					txtBillCity.Text = QuataTra.Parameters.BillCity;
					txtBillCity_Validated(null, null);
				}

				if (!string.IsNullOrEmpty(QuataTra.Parameters.BillState))
				{
					SelectState(cmbBillState, QuataTra.Parameters.BillState);
				}

				if (!string.IsNullOrEmpty(QuataTra.Parameters.BillZip))
				{
					txtBillZip.Text = QuataTra.Parameters.BillZip;
					txtBillZip_Validated(null, null);
				}

				if (!string.IsNullOrEmpty(QuataTra.Parameters.Phone))
				{
					txtPhone.Text = QuataTra.Parameters.Phone;
					txtPhone_Validated(null, null);
				}

				if (!string.IsNullOrEmpty(QuataTra.Parameters.Email))
				{
					txtEmail.Text = QuataTra.Parameters.Email;                    
					txtEmail_Validated(null, null);
				}
			}

			if (QuataTra.Parameters.DisableAutomotive || QuataTra.Parameters.HideIdGroup)
			{
				grpID.Hide();
			}
			else
			{
				txtSSN.Text = QuataTra.Parameters.SSN;
				cmbPhotoIDType.Text = QuataTra.Parameters.PhotoIDTypeFull;
				txtPhotoIDNumber.Text = QuataTra.Parameters.PhotoIDNumber;
				txtPhotoIDExpDate.Text = QuataTra.Parameters.PhotoIDExpDate;

				if (!string.IsNullOrEmpty(QuataTra.Parameters.PhotoIDExpDate))
				{
					txtPhotoIDExpDate.Text = QuataTra.Parameters.PhotoIDExpDate;
					txtPhotoIDExpDate_Validated(null, null);
				}

				cmbPhotoIDState.Items.AddRange(USStates.StateNames);
				// The parameter holds a state code that StateName turns into the full name listed
				// in the combo.
				cmbPhotoIDState.Text = USStates.StateName(QuataTra.Parameters.PhotoIDState);
			}

			// Pre-Fill the data from the UI Parameters struct
			if (!string.IsNullOrEmpty(QuataTra.Parameters.VoiceAuthCode))
			{
				txtVoiceAuthCode.Text = QuataTra.Parameters.VoiceAuthCode;
			}

			// __ get FC prompts from param line items, if supplied
			m_strFCLineItems = QuataTra.Parameters.LineItems;
			// Line items supplied with the parameters become the fleet-card prompts;
			// m_strFCLineItems keeps them for later use.
			SetFCLineItemsLabel(m_strFCLineItems);

			if (QuataTra.Parameters.HideVacGroup)
			{
				grpVAC.Hide();
			}
			else if (m_Result.TransactionType == TransactionTypes.VoicePost)
			{
				ttVAC.Checked = true;
				txtVoiceAuthCode.Text = QuataTra.Parameters.VoiceAuthCode;
			}

			if (QuataTra.Parameters.EnableP3)
			{
				tableP3.Show();
				lblP3LineItems.Visible = btnP3LineItems.Visible = QuataTra.Parameters.EnableP3;
			}

			if (QuataTra.Parameters.AllowAccountLookup)
			{
				btnLookup.Show();
			}

			// Term options are removed before SelectTicketTerms runs, so a disabled term cannot be
			// pre-selected.
			if (DalvoNo.Settings.DisableNineMonths)
			{
				Remove9MonthTermsOption();
			}

			if (DalvoNo.Settings.DisableTwelveMonths)
			{
				Remove12MonthTermsOption();
			}

			if (!string.IsNullOrEmpty(QuataTra.Parameters.TicketTerms))
			{
				SelectTicketTerms(QuataTra.Parameters.TicketTerms);
			}
			if (QuataTra.Parameters.AllowTokenization)
			{
				grpTokenization.Show();
				if (QuataTra.Parameters.Tokenize)
				{
					radioTokenizeYes.Checked = true;
					if (QuataTra.Parameters.LockParams)
					{
						flowTokenizeOpts.Enabled = false;
					}
				}
			}

			// Keyed entry on the form is blocked whenever the reader itself accepts keyed input or
			// keyed entry is disabled; only the latter also turns it off in the reader hardware.
			if (m_CardReaderMgr.SupportsKeyed || QuataTra.Parameters.DisableKeyedEntry)
			{
				txtCCMask.ReadOnly = true;
				txtCCNumber.ReadOnly = true;
				cmbExpMo.Enabled = false;
				cmbExpYr.Enabled = false;
			}

			if (QuataTra.Parameters.DisableKeyedEntry)
			{
				m_CardReaderMgr.DisableHardwareKeyedEntry();
			}

			// Fleet Card
			txtFCDepartmentNum.Text = QuataTra.Parameters.DepartmentNumber;
			txtFCDLNum.Text = QuataTra.Parameters.DLNumber;
			txtFCDriverID.Text = QuataTra.Parameters.DriverID;
			txtFCIDNumber.Text = QuataTra.Parameters.IDNumber;
			txtFCJobNum.Text = QuataTra.Parameters.JobNumber;
			txtFCMiscNumericData.Text = QuataTra.Parameters.MiscNumericData;
			txtFCOdometer.Text = QuataTra.Parameters.OdometerReading;
			txtFCPurDevSeqNum.Text = QuataTra.Parameters.PurchaseDevSequenceNumber;
			txtFCPONumber.Text = QuataTra.Parameters.PONumber;
			txtFCVehicleID.Text = QuataTra.Parameters.VehicleID;
			txtFCRC.Text = QuataTra.Parameters.FleetRC;
		}


		/// <summary>
		/// Runs the full base constructor first, then keeps the swipe result for later use by the
		/// dialog.
		/// </summary>
		public CreditCardSaleDlg(ref SecurePostUIResult result, SwipeResult swipeResult) : this(ref result)
		{
			m_SwipeResult = swipeResult;
		}

		public CreditCardSaleDlg(ref SecurePostUIResult result, SecurePostStoredProfile sp) : this(ref result)
		{
			m_SecurePostStoredProfile = sp;
		}

		/// <summary>
		/// Applies the AVS level rules to the billing zip and street. When EnableAvsOverride is off
		/// it returns without touching any error. Otherwise both errors are cleared and at most one
		/// rule sets new ones. Levels: 1 needs street, 2 needs zip, 3 needs a zip of at least 9
		/// characters, 4 needs at least one of the two, 5 and 6 need both, 7 needs both with a long
		/// zip. Example at level 7 with valid street and valid five-digit zip: all checks above
		/// fail until the last, which flags the zip because 5 &lt; 9.
		/// </summary>
		private void AVSLevelValidated()
		{
			string zip = txtBillZip.Text;
			string street = txtBillAddr1.Text;
			// ValidateZip and ValidateAddress return normalised text through their out parameters;
			// the zip length tests below use that normalised zip, not the raw box text.
			bool checkZip = Validation.ValidateZip(zip, out zip);
			bool checkStreet = Validation.ValidateAddress(street, out street);

			if (DalvoNo.Settings.EnableAvsOverride)
			{
				ClearError(txtBillZip);
				ClearError(txtBillAddr1);
			}
			else
			{
				return;
			}

			if (checkZip == false && checkStreet == false)
			{
				if (QuataTra.Parameters.AvsLevel == 4 || QuataTra.Parameters.AvsLevel == 6)
				{
					SetError(txtBillAddr1, "This field is required.");
					SetError(txtBillZip, "This field is required.");
					return;
				}
			}

			if (checkZip == false && QuataTra.Parameters.AvsLevel == 2)
			{
				SetError(txtBillZip, "This field is required.");
				ClearError(txtBillAddr1);
				return;
			}

			if (checkStreet == false && QuataTra.Parameters.AvsLevel == 1)
			{
				SetError(txtBillAddr1, "This field is required.");
				ClearError(txtBillZip);
				return;
			}

			if (checkZip == false || checkStreet == false)
			{
				if (QuataTra.Parameters.AvsLevel == 6)
				{
					if (checkZip == true)
					{
						SetError(txtBillAddr1, "This field is required.");
						ClearError(txtBillZip);
						return;
					}

					SetError(txtBillZip, "This field is required.");
					ClearError(txtBillAddr1);
					return;
				}
				else if (QuataTra.Parameters.AvsLevel == 4 && checkZip == false && checkStreet == false)
				{
					SetError(txtBillAddr1, "This field is required.");
					SetError(txtBillZip, "This field is required.");

					return;
				}
				else if (QuataTra.Parameters.AvsLevel == 7)
				{
					// At level 7 with a valid short zip but no street, both fields are flagged.
					// When both are invalid, execution reaches the final branch and only the
					// street is flagged.
					if (checkZip == true && zip.Length < 9)
					{
						SetError(txtBillAddr1, "This field is required.");
						SetError(txtBillZip, "This field is required.");
						return;
					}

					if (checkStreet == true)
					{
						SetError(txtBillZip, "This field is required.");
						ClearError(txtBillAddr1);
						return;
					}

					SetError(txtBillAddr1, "This field is required.");
					ClearError(txtBillZip);
					return;
				}
				else if (QuataTra.Parameters.AvsLevel == 5)
				{
					if (checkZip == false && checkStreet == false)
					{
						SetError(txtBillAddr1, "This field is required.");
						SetError(txtBillZip, "This field is required.");
                        return;
					}

					if (checkZip == true && zip.Length < 9 && checkStreet == false)
					{
						SetError(txtBillAddr1, "This field is required.");
						SetError(txtBillZip, "This field is required.");
						return;
					}
				}
			}

			if (checkZip == true && zip.Length < 9 && QuataTra.Parameters.AvsLevel == 3)
			{
				SetError(txtBillZip, "This field is required.");
				ClearError(txtBillAddr1);
				return;
			}
			else if ((checkZip & checkStreet) == true && zip.Length < 9 && QuataTra.Parameters.AvsLevel == 7)
			{
				SetError(txtBillZip, "This field is required.");
				return;
			}
		}

		private void TxtSSN_VisibleChanged(object sender, EventArgs e)
		{
			SetupSenstiveDataPrompts();
		}

		/// <summary>
		/// The null check makes this run once: the sensitive-data handler for the SSN box is
		/// created only the first time the box is visible.
		/// </summary>
		private void SetupSenstiveDataPrompts()
		{
			if (txtSSN.Visible && _sensitiveDataFieldHandler == null)
			{
				txtSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;
				_sensitiveDataFieldHandler = new SensitiveDataFieldHandler(this, m_CardReaderMgr, new TextBoxBase[] { txtSSN }, new PinPadPrompts[] { PinPadPrompts.SSN });
				_sensitiveDataFieldHandler.ConfigureForSensitiveDataPrompts(null);
			}
		}

		private void TxtPhone_VisibleChanged(object sender, EventArgs e)
		{

			// Unlike the SSN setup, this builds a new handler on every visibility change and keeps
			// no reference to it.
			txtPhone.AccessibleName = PinPadPrompts.MobilePhone.UniqueDescriptor;
			SensitiveDataFieldHandler sensitiveDataFieldHandler = new SensitiveDataFieldHandler(this, m_CardReaderMgr, new TextBoxBase[] { txtPhone }, new PinPadPrompts[] { PinPadPrompts.MobilePhone });
			sensitiveDataFieldHandler.ConfigureForSensitiveDataPrompts(null);
		}

		private void InitLockableField(string value, TextBox field)
		{
			field.Text = value;
			field.ReadOnly = QuataTra.Parameters.LockParams;
		}

		private void InitLockableField(decimal amount, TextBox field)
		{            
			// Formats with two decimals in the current culture, so 12.5 becomes "12.50".
			field.Text = amount.ToString("0.00");
			field.ReadOnly = QuataTra.Parameters.LockParams;
		}

		/// <summary>
		/// Strips spaces and dollar signs from both ends only, so " $12.50" parses to 12.50 and
		/// returns true. Blank, unparsable or non-positive input returns false. After a failed
		/// TryParse the out value is 0, but a parsed negative such as "-5" leaves -5 in amount even
		/// though the result is false.
		/// </summary>
		private bool ParseTextFieldAmount(string input, out decimal amount)
		{
			amount = 0m;
			input = input.Trim(new char[] { ' ', '$' });

			return (!string.IsNullOrEmpty(input) && decimal.TryParse(input, out amount) && amount > 0);
		}

		private string CCNumber
		{
			get
			{
				// If the box shows a masked number containing X and the swipe data holds a number,
				// that swiped number is returned; otherwise only the digits typed in the box are
				// kept.
				if (!string.IsNullOrEmpty(txtCCNumber.Text) && txtCCNumber.Text.Contains("X") && !string.IsNullOrEmpty(m_SwipeInfo.CCNumber))
				{        //__ this is a CDLib hack 
					return m_SwipeInfo.CCNumber;
				}
				else
					return Validation.DigitsOnly(txtCCNumber.Text);
			}
		}

		private bool IsAccountLookup
		{
			get
			{
				// A hidden checkbox never counts as account lookup, even if it is still checked.
				return this.chkAccountLookup.Visible && this.chkAccountLookup.Checked;
			}
		}

		internal bool PinlessDebit
		{
			get
			{
				return this.m_bPinlessDebit;
			}
			set
			{
				// Turning pinless debit on also switches the transaction type and unchecks
				// card-present.
				if (value)
				{
					this.m_bPinlessDebit = true;
					m_Result.TransactionType = TransactionTypes.PinlessDebit;
					this.chkCardPresent.Checked = false;
				}
				else
				{
					this.m_bPinlessDebit = false;
					// Turning it off restores Sale only if the type is still PinlessDebit, so any
					// other type set meanwhile is kept.
					if (m_Result.TransactionType == TransactionTypes.PinlessDebit)
					{
						m_Result.TransactionType = TransactionTypes.Sale;
					}
				}
			}
		}

		private decimal TransactionAmount
		{
			get
			{
				decimal ret;
				// Returns 0 for blank, unparsable or non-positive amounts, so callers cannot tell
				// an empty field from a zero entry.
				if (ParseTextFieldAmount(txtAmount.Text, out ret))
				{
					return ret;
				}
				else
				{
					return 0m;
				}
			}
		}

		private decimal TaxAmount
		{
			get
			{
				decimal ret;
				// Tax counts only when the exempt box is visible and unchecked and the tax box is
				// visible; if any of these fails the result is 0.
				if (chkTaxExempt.Visible && (chkTaxExempt.Checked == false) && txtTaxAmount.Visible && ParseTextFieldAmount(txtTaxAmount.Text, out ret))
				{
					return ret;
				}
				else
				{
					return 0m;
				}
			}
		}

		private decimal OrderAmount
		{
			get
			{
				decimal ret;
				if (ParseTextFieldAmount(txtOrderAmount.Text, out ret))
				{
					return ret;
				}
				else
				{
					return 0m;
				}
			}
		}

		private decimal CashbackAmount
		{
			get
			{
				decimal ret;
				ret = 0m;

				// _ no cashback when disabled or with the EBT food stamp types
				if (QuataTra.Parameters.DisableCashback || (rdEBT.Checked && cmbEBTType.SelectedIndex == 1) || (rdEBT.Checked && cmbEBTType.SelectedIndex == 2))
				{
					ret = -1m;
				}
				else
				{
					ParseTextFieldAmount(txtCashback.Text, out ret);
				}
				return ret;
			}
		}
	}
}
