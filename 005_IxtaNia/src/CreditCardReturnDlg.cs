/*
 * Runs a Windows Forms refund dialog with two modes: refunding an existing transaction by order
 * and transaction ID, or issuing a stand-alone credit by keyed number, swipe, EMV read or stored
 * token. The constructor reads the global QuataTra.Parameters to prefill and lock fields and to
 * pick the mode. The Load and Shown handlers then attach the signature pad, may resolve a preset
 * token and may start a swipe at once. btnSwipe_Click and HandleSwipeData fill _swipeResult and
 * _swipeInfo, which validation and btnProcess_Click later read to decide whether swiped data still
 * matches the fields. btnProcess_Click validates, collects a signature, sends the request through
 * SecurePostCC, writes the outcome into _result through NormalizeResult, and sets DialogResult so
 * the dialog either closes or stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
	/// <summary>
	/// Results reach the caller only through the SecurePostUIResult given to the constructor and
	/// through DialogResult.
	/// </summary>
	internal class CreditCardReturnDlg : Form
	{
		#region Maintained State
		/// <summary>
		/// ClearSwipe replaces it with a new SwipeResult, and so does ValidateCCNumber when the
		/// number text no longer matches the swipe. Its SwipeData, EPB/KSN and signature file
		/// fields decide how validation and the request are built.
		/// </summary>
		private SwipeResult				_swipeResult;				// keeps track of swipe results
		/// <summary>
		/// HandleSwipeData builds it from the parsed tracks. Its CCNumber is compared with the
		/// number box to detect edits made after a swipe.
		/// </summary>
		private SwipeInfo				_swipeInfo;					// keeps track of info points of swiped card
		private	CardReaderMgr			_cardReaderMgr;
		private SignaturePadMgr			_signaturePadMgr;
		/// <summary>
		/// Error code from a failed EMV read. BeginEmvFallbackSwipe keeps it across ClearSwipe, and
		/// HandleSwipeData passes it to the card type lookup for IsMagTekeDynamo readers.
		/// </summary>
		private string					_emvFallbackCode;
		/// <summary>
		/// Created and loaded on the first LoadPromoCodes call, then reused for every promo lookup.
		/// </summary>
		private CardIdInfo.CardIdInfo	_cardIdInfo;
		/// <summary>
		/// Formatted as 0.00 or #,##0.00. ToggleWildRefund uses it to carry the amount between the
		/// two amount boxes when the mode changes.
		/// </summary>
		private string					_amount;					// keeps track of the amount sent in the request, so it can be used for returns and refunds
		/// <summary>
		/// Copy of the reader's or the server's lookup result. Null means the lookup is still
		/// needed; HandleSwipeData reads its PAYTYPE entry into _cardType.
		/// </summary>
		private Dictionary<string,string> _cardTypeLookupResult;
		/// <summary>
		/// The caller's result object; NormalizeResult and the EMV steps of btnProcess_Click write
		/// into it.
		/// </summary>
		private SecurePostUIResult		_result;
		/// <summary>
		/// Set by the swipe lookup, the keyed number lookup, the token lookups or the nine-digit
		/// rule. CCTypeChanged, the expiration rules and the request builder branch on its exact
		/// text.
		/// </summary>
		private string					_cardType;
		/// <summary>
		/// Last digit string sent to the keyed card type lookup, so revalidating the same number
		/// skips the server call.
		/// </summary>
		private string					_lastCardTypeLookup;
		/// <summary>
		/// Set in the Load handler, and only when a signature pad is available, an image encoding
		/// is requested and signatures are not optional.
		/// </summary>
		private bool					_sigRequired;
		/// <summary>
		/// Subscribed to the reader's EMVAuthorizationRequest on the first swipe; the null check
		/// prevents a second subscription on later swipes.
		/// </summary>
		private EventHandler			_emvAuthorizationRequestHandler;
		/// <summary>
		/// True while the masked view of a keyed number is showing, so focusing the mask swaps back
		/// to the real box.
		/// </summary>
		private bool					_focusCcNumber;
		/// <summary>
		/// Set by SetToken and cleared by btnTokenClear_Click. While true, btnProcess_Click
		/// validates the token fields and sends a stored profile credit instead of card data.
		/// </summary>
		private bool					_useToken = false;
		/// <summary>
		/// Set by the reader's authorization request or by an EMV swipe. It skips the pre-send
		/// signature check and makes btnProcess_Click send the EMV response after the gateway call.
		/// </summary>
		private bool					_processingEmv;				// when an EMV transaction is in progress
		/// <summary>
		/// When set, the request carries the fallback marker passed to SetEmvFallback.
		/// </summary>
		private bool					_emvFallback;				// when a successful EMV fallback swipe occurs
		/// <summary>
		/// Captured once in the constructor. The year list and the expiration check both compare
		/// against these values.
		/// </summary>
		private int						_curMonth;
		private int						_curYear;
		#endregion

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.TableLayoutPanel layoutButtons;
		internal System.Windows.Forms.Button btnProcess;
		internal System.Windows.Forms.Button btnCancel;
		internal System.Windows.Forms.Label lblTransID;
		internal System.Windows.Forms.Label lblOrderID;
		internal System.Windows.Forms.TextBox txtTransID;
		internal System.Windows.Forms.TextBox txtOrderID;
		internal System.Windows.Forms.Label lblAmount;
		internal System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.ErrorProvider errors;
		private System.Windows.Forms.TableLayoutPanel layoutForm;
		private GroupBox grpTrans;
		private TableLayoutPanel tableReturn;
		private Button btnSwipeDebit;
		private TableLayoutPanel tableSig;
		private FlowLayoutPanel panelSigBtns;
		private Button btnRequestSig;
		internal Button btnClearSig;
		internal Panel panelSigImg;
		internal GroupBox grpSig;
		internal FlowLayoutPanel panelRight;
		private TableLayoutPanel tableTrans;
		private RadioButton radioReturn;
		private TableLayoutPanel tableStandaloneCredit;
		internal TextBox txtCreditAmount;
		internal Label lblCreditAmount;
		internal Label lblMerchantOrderNumber;
		private TextBox txtMerchantOrderNumber;
		private RadioButton radioStandaloneCredit;
		private Label lblSwipeDebit;
		private GroupBox grpCC;
		private TableLayoutPanel tableCC;
		private TableLayoutPanel tableLayoutPanel1;
		private FlowLayoutPanel flowLayoutExp;
		internal MaskedComboBox cmbExpMo;
		internal MaskedComboBox cmbExpYr;
		internal Button btnSwipe;
		internal Label lblCCName;
		internal TextBox txtCCName;
		internal Label lblCCNumber;
		internal TextBox txtCCNumber;
		internal Label lblCCExp;
		private TableLayoutPanel tableSigs;
		private PictureBox pictSig;
		internal Label lblNorleTraPromos;
		private ComboBox comboNorleTraPromos;
		private FlowLayoutPanel flowCCNumber;
		private TextBox txtCCMask;
		private TableLayoutPanel tableTokenization;
		internal TableLayoutPanel tableToken;
		private Label lblToken;
		private SensitiveTextBox txtToken;
		private Button btnTokenClear;
		private Label lblTokenize;
		private Button btnTokenLookup;
		private FlowLayoutPanel flowTokenLookup;
		private GroupBox grpTokenization;
		internal Label lblEBTReturnType;
		private CheckBox chkEBTReturn;
		private ComboBox cmbEBTReturnType;
		private Button btnTransLookup;
		private TableLayoutPanel tbBtnTranLookup;
		private TableLayoutPanel tbBtnSwipe;
		private Label lblVersion;
		private Button btnPhoneAuth;

		#region Constructors
		/// <summary>
		/// Order matters here. The radio selection is made only after the amount and ID boxes are
		/// filled and possibly disabled, so the lock check that follows sees their final state.
		/// Setting Checked also fires ToggleWildRefund, which moves the amount into the active box.
		/// </summary>
		public CreditCardReturnDlg(PaymentTypes pt, ref SecurePostUIResult result)
		{
			InitializeComponent();
			MonoLayout.Apply(this, new SizeF(6F, 13F));

			// Places the SensitiveTextBox's Mask control in the token table's second column, next
			// to the label.
			this.tableToken.Controls.Add(this.txtToken.Mask, 1, 0);
			this.Icon = Properties.Resources.DraviLio;
			
			// Both device managers are initialised before any handler can run, because Load, Shown
			// and FormClosing all call into them.
			_cardReaderMgr = new CardReaderMgr();
			_cardReaderMgr.Init();
			_signaturePadMgr = new SignaturePadMgr();
			_signaturePadMgr.Init(QuataTra.Parameters.SignaturePad);
			_sigRequired = false;
			_result = result;
			_amount = String.Empty;
			_cardType = null;

			_curMonth = DateTime.Now.Month;
			_curYear = DateTime.Now.Year;

			// Adds fifteen years as ints, from the current year Y through Y+14. SetCCExp appends a
			// swiped year that lies beyond that range.
			for (int i = _curYear, j = _curYear + 15; i < j; i++)
				this.cmbExpYr.Items.Add(i);

			this.Load += new EventHandler(this.TransReturnDlg_Load);
			this.Shown += new EventHandler(this.CreditCardReturnDlg_Shown);
			this.FormClosing += new FormClosingEventHandler(this.CreditCardReturnDlg_FormClosing);

			this.radioReturn.CheckedChanged += new EventHandler(this.ToggleWildRefund);
			this.radioStandaloneCredit.CheckedChanged += new EventHandler(this.ToggleWildRefund);
			this.txtAmount.Validated += new EventHandler(this.txtAmount_Validated);
			this.txtOrderID.Validated += new EventHandler(this.txtOrderID_Validated);
			this.txtTransID.Validated += new EventHandler(this.txtTransID_Validated);
			this.txtCreditAmount.Validated += new EventHandler(this.txtCreditAmount_Validated);
			this.txtMerchantOrderNumber.Validated += new EventHandler(this.txtMerchantOrderNumber_Validated);
			this.txtCCName.Validated += new EventHandler(this.txtCCName_Validated);
			this.txtCCNumber.Validated += new EventHandler(this.txtCCNumber_Validated);
			this.txtCCNumber.LostFocus += new EventHandler(this.txtCCNumber_LostFocus);
			this.txtCCNumber.Click += new EventHandler(this.txtCCNumber_Click);
			this.txtCCMask.GotFocus += new EventHandler(this.txtCCMask_GotFocus);
			// Month and year share one validation handler and one selection handler, because the
			// check needs both values together.
			this.cmbExpMo.Validated += new EventHandler(this.cmbExpYr_Validated);
			this.cmbExpYr.Validated += new EventHandler(this.cmbExpYr_Validated);
			this.cmbExpMo.SelectionChangeCommitted += new EventHandler(cmbExpYr_SelectionChangeCommitted);
			this.cmbExpYr.SelectionChangeCommitted += new EventHandler(cmbExpYr_SelectionChangeCommitted);

			// center screen, if required
			if (QuataTra.Parameters.CenterScreen)
				this.StartPosition = FormStartPosition.CenterScreen;

			// make topmost, if required
			if (QuataTra.Parameters.TopMost)
			{
				this.TopLevel = true;
				this.TopMost = true;
			}

			// populate amount from parameter, only if it's greater than zero
			if (QuataTra.Parameters.Amount > 0 ) {
				// Stored as 0.00 text so ToggleWildRefund can place it in whichever amount box is
				// active; for example, 12.5 becomes "12.50".
				_amount = QuataTra.Parameters.Amount.ToString("0.00");
				this.SetProcessButtonAmount(QuataTra.Parameters.Amount);
				// LockParams disables both amount boxes, not only the active one.
				if (QuataTra.Parameters.LockParams)
				{
					this.txtAmount.Enabled = false;
					this.txtCreditAmount.Enabled = false;
				}
			}

			// populate IDs from parameters
			this.InitLockableField(QuataTra.Parameters.OrderID, this.txtOrderID);
			this.InitLockableField(QuataTra.Parameters.TransID, this.txtTransID);
			this.InitLockableField(QuataTra.Parameters.MerchantOrderNumber, this.txtMerchantOrderNumber);

			// Enable Transaction Lookup buttons
			if (!string.IsNullOrEmpty(QuataTra.Parameters.TripleDesKey) &&
				!string.IsNullOrEmpty(QuataTra.Parameters.SoapReportingKey))
			{
				// The lookup row is shown only when both keys are set; if either is empty it stays
				// hidden.
				this.tbBtnTranLookup.Visible = true;
			}

			// based on parameters, determine type of transaction
			if (String.IsNullOrEmpty(QuataTra.Parameters.OrderID) && String.IsNullOrEmpty(QuataTra.Parameters.TransID) && (!String.IsNullOrEmpty(QuataTra.Parameters.MerchantOrderNumber) || QuataTra.Parameters.TransactionType == "CREDIT"))
				this.radioStandaloneCredit.Checked = true;
			else
				this.radioReturn.Checked = true;

			// if data is locked, decide what transaction types can be selected
			if (QuataTra.Parameters.LockParams) {
				// With parameters locked, the other mode is disabled when the chosen mode cannot
				// be edited. A return whose order ID, transaction ID and amount boxes are all
				// disabled blocks the stand-alone mode, and a stand-alone credit with a disabled
				// amount box blocks return mode.
				if (this.radioReturn.Checked && !this.txtOrderID.Enabled && !this.txtTransID.Enabled && !this.txtAmount.Enabled)
					this.radioStandaloneCredit.Enabled = false;
				else if (this.radioStandaloneCredit.Checked && !this.txtCreditAmount.Enabled)
					this.radioReturn.Enabled = false;
			}

			//handle tokenization
			if (this.radioStandaloneCredit.Enabled && QuataTra.Parameters.AllowTokenization)
			{
				// Tokenization needs a selectable stand-alone mode. A preset token is applied only
				// when the last four digits are supplied as well.
				this.grpTokenization.Show();
				if (!string.IsNullOrEmpty(QuataTra.Parameters.Token) && !string.IsNullOrEmpty(QuataTra.Parameters.Last4Digits))
					this.SetToken(QuataTra.Parameters.Token, QuataTra.Parameters.Last4Digits);
			}
			
			// initialize EBT-specific UI
			if (QuataTra.Parameters.EnableEBT) {
				// EnableEBT only shows the EBT controls; the return-type list stays disabled until
				// the box is checked.
				this.chkEBTReturn.Visible = true;
				this.lblEBTReturnType.Visible = true;
				this.cmbEBTReturnType.Visible = true;
				this.cmbEBTReturnType.Enabled = false;
			}

			// Each EBT sub-type checks the EBT box. The two specific return sub-types below also
			// preselect item 0 or item 1, in the designer's order of Food Stamp then Cash Benefit.
			if (QuataTra.Parameters.TransactionSubType == "EBT") {
				this.chkEBTReturn.Visible = true;
				this.lblEBTReturnType.Visible = true;
				this.cmbEBTReturnType.Visible = true;
				this.chkEBTReturn.Checked = true;
				this.cmbEBTReturnType.Enabled = true;
			}
			if (QuataTra.Parameters.TransactionSubType == "EBT_FOODSTAMPRETURN") {
				this.chkEBTReturn.Visible = true;
				this.lblEBTReturnType.Visible = true;
				this.cmbEBTReturnType.Visible = true;
				this.chkEBTReturn.Checked = true;
				this.cmbEBTReturnType.Enabled = true;
				this.cmbEBTReturnType.SelectedIndex = 0;
			} else if (QuataTra.Parameters.TransactionSubType == "EBT_CASHBENEFITRETURN") {
				this.chkEBTReturn.Visible = true;
				this.lblEBTReturnType.Visible = true;
				this.cmbEBTReturnType.Visible = true;
				this.chkEBTReturn.Checked = true;
				this.cmbEBTReturnType.Enabled = true;
				this.cmbEBTReturnType.SelectedIndex = 1;
			}

			// Keyed entry in the dialog is blocked when the reader accepts keyed input itself or
			// the parameter forbids it. In the first case, txtCCNumber_Click starts the reader
			// instead.
			if (_cardReaderMgr.SupportsKeyed || QuataTra.Parameters.DisableKeyedEntry)  
			{
				this.txtCCMask.ReadOnly = true;
				this.txtCCNumber.ReadOnly = true;
				this.cmbExpMo.Enabled = false;
				this.cmbExpYr.Enabled = false;
			}
			
			// Only the parameter, not reader support, also turns off keyed entry on the hardware.
			if (QuataTra.Parameters.DisableKeyedEntry)
				_cardReaderMgr.DisableHardwareKeyedEntry();
		}
		#endregion

		#region Form Setup
		/// <summary>
		/// A null or empty value leaves the box untouched and editable. A supplied value becomes
		/// read-only only under LockParams.
		/// </summary>
		private void InitLockableField(string value, TextBox field)
		{
			if (!string.IsNullOrEmpty(value))
			{
				field.Text = value;
				field.ReadOnly = QuataTra.Parameters.LockParams;
			}
		}

		/// <summary>
		/// Fires on CheckedChanged of both radio buttons, so it runs twice per switch; both runs
		/// see the same final Checked state. The amount moves from the box being left to the box
		/// being entered. For example, "$1234.5" in txtAmount parses to 1234.5, that box is
		/// cleared, and the credit box and _amount become "1,234.50". On the second run the old box
		/// is empty, so the new box is set from _amount again with the same value.
		/// </summary>
		private void ToggleWildRefund(object sender, EventArgs e)
		{
			this.SuspendLayout();

			if (this.radioStandaloneCredit.Checked) {
				this.tableReturn.Enabled = false;
				this.tableStandaloneCredit.Enabled = true;
				this.panelRight.Show();
				this.btnSwipeDebit.Show();
				this.grpCC.Text = "Credit/Debit Card";
				// Clears any error left on the return mode's amount box, which is no longer
				// validated in this mode.
				this.errors.SetError(this.txtAmount, null);

				decimal amount;
                amount = 0;
				if (!string.IsNullOrEmpty(this.txtAmount.Text) && IsValidAmount(this.txtAmount.Text, out amount))
				{
					this.txtAmount.Text = string.Empty;
					_amount = this.txtCreditAmount.Text = amount.ToString("#,##0.00");
				}
				else
				{
					this.txtCreditAmount.Text = _amount;
				}

				// The signature group is shown only in stand-alone mode. Continuous capture starts
				// here unless the pad works on demand.
				if (this.IsSigPadAvailable())
				{
					this.grpSig.Show();
					if (_signaturePadMgr.SignaturePadPanel != null && !_signaturePadMgr.OnDemand)
					{
						_signaturePadMgr.SignaturePadPanel.BeginCapture();
					}
				}

				if (!string.IsNullOrEmpty(QuataTra.Parameters.CCName))
					this.txtCCName.Text = QuataTra.Parameters.CCName;
			} else {
				this.tableStandaloneCredit.Enabled = false;
				this.tableReturn.Enabled = true;
				// Return mode hides the card panel until the debit swipe button reveals it.
				this.panelRight.Hide();
				this.btnSwipeDebit.Show();
				this.grpCC.Text = "Debit Card";
				this.grpSig.Hide();
				this.errors.SetError(this.txtCreditAmount, null);
				this.errors.SetError(this.cmbEBTReturnType, null);

				decimal amount;
                amount = 0;
				if (!string.IsNullOrEmpty(this.txtCreditAmount.Text) && IsValidAmount(this.txtCreditAmount.Text, out amount))
				{
					this.txtCreditAmount.Text = string.Empty;
					_amount = this.txtAmount.Text = amount.ToString("#,##0.00");
				}
				else
				{
					this.txtAmount.Text = _amount;
				}
			}

			this.ResumeLayout();
		}

		/// <summary>
		/// When both the order and transaction ID parameters pass TrackParser.IsDigitsOnly, the
		/// refund is sent straight away with the parameter amount and no dialog appears. Otherwise
		/// the dialog opens modally. Either way, the outcome ends up in _result.
		/// </summary>
		public void ProcessImmediate()
		{
			string orderID = QuataTra.Parameters.OrderID;
			string transID = QuataTra.Parameters.TransID;
			if (TrackParser.IsDigitsOnly(orderID) && TrackParser.IsDigitsOnly(transID))
			{
				SecurePostCC sp = new SecurePostCC(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
											QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
				string amount = QuataTra.Parameters.Amount.ToString("0.00");
				bool succeeded = sp.ProcessCredit(transID, orderID, amount);

				this.NormalizeResult(ref sp, succeeded, transID, orderID, amount, string.Empty);
			}
			else
				this.ShowDialog();
		}

		/// <summary>
		/// On success the gateway result is copied in and any signature bitmap is attached; on
		/// failure only the error is set. The fill-ins below run in both cases, so a failed refund
		/// still reports the amount, holder and IDs that were sent.
		/// </summary>
		private void NormalizeResult(ref SecurePostCC sp, bool succeeded, string transID, string orderID, 
										string amount, string cardholderName)
		{
			if (succeeded)
			{
				_result.Init(sp.Result);
				if (!string.IsNullOrEmpty(_swipeResult.SigBmpFile))
					_result.SigBmpFilename = _swipeResult.SigBmpFile;
			}
			else
				_result.SetError(sp.LastError);

			// An amount of exactly "0.00" counts as no amount. ProcessImmediate produces this when
			// the Amount parameter is zero.
			if (string.IsNullOrEmpty(_result.Amount) && amount != "0.00")
				_result.Amount = amount;
			if (string.IsNullOrEmpty(_result.AccountHolder) && !string.IsNullOrEmpty(cardholderName))
				_result.AccountHolder = cardholderName;
			if (string.IsNullOrEmpty(_result.OrderID) && !string.IsNullOrEmpty(orderID))
				_result.OrderID = orderID;
			if (string.IsNullOrEmpty(_result.TransactionID) && !string.IsNullOrEmpty(transID))
				_result.TransactionID = transID;
		}

		/// <summary>
		/// TopMost is applied in the constructor, here and again in Shown alike.
		/// </summary>
		private void TransReturnDlg_Load(object sender, EventArgs e)
		{
			// make topmost, if required
			if (QuataTra.Parameters.TopMost)
			{
				this.TopLevel = true;
				this.TopMost = true;
			}

			// code to activate signature capture sign box - only display if signature optional is false
			if (this.IsSigPadAvailable())
			{
				this.SuspendLayout();
				// SwapSigPanel must run before the table is shown, because it replaces the static
				// panel with the manager's live pad panel.
				this.SwapSigPanel();
				// Phone Auth appears only for a SignatureControl panel whose manager allows phone
				// signatures.
				if (_signaturePadMgr.SignaturePadPanel as SignatureControl != null && _signaturePadMgr.PhoneSigAllowed)
					this.btnPhoneAuth.Visible = true;
				this.tableSig.Show();
				this.grpSig.Show();
				this.ResumeLayout();

				// Stays false when no pad is available, in which case CheckForRequiredSig never
				// blocks processing.
				_sigRequired = !string.IsNullOrEmpty(QuataTra.Parameters.ReturnImageEncoding) &&
								!QuataTra.Parameters.SignatureOptional;
			}
			else
				this.grpSig.Hide();

			lblVersion.Text = DalvoNo.Version.ToString();
		}

		/// <summary>
		/// Runs once the window is visible. It brings the dialog forward, may resolve a preset
		/// token into a name and card type through TokenRetrieveDlg, may start a swipe at once, and
		/// finally starts signature capture.
		/// </summary>
		private void CreditCardReturnDlg_Shown(object sender, EventArgs e)
		{
			// make topmost, if required
			if (QuataTra.Parameters.TopMost)
			{
				this.TopLevel = true;
				this.TopMost = true;
			}

			PInvoke.SetForegroundWindow(this.Handle);
			this.Activate();

			decimal amount;
            amount = 0;
			if (QuataTra.Parameters.AllowTokenization && !String.IsNullOrEmpty(QuataTra.Parameters.Token) && !String.IsNullOrEmpty(QuataTra.Parameters.Last4Digits))
			{
				// Both values pass through Validation.DigitsOnly. Retrieval continues only if the
				// token result is non-empty and the last-four result has exactly four characters.
				string token = Validation.DigitsOnly(QuataTra.Parameters.Token);
				string last4Digits = Validation.DigitsOnly(QuataTra.Parameters.Last4Digits);
				if (token.Length > 0 && last4Digits.Length == 4)
				{
					SecurePostStoredProfile sp = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
																	QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
					sp.UserProfileID = token;
					sp.Last4Digits = last4Digits;
					TokenRetrieveDlg dlg = new TokenRetrieveDlg(ref sp);
					if (dlg.ShowDialog(this) == DialogResult.OK && sp.Result.Accepted)
					{
						this.txtCCName.Text = sp.Result["ACCTNAME"];
						if (!string.IsNullOrEmpty(sp.Result["PAYTYPE"]))
						{
							// Any PAYTYPE that FleetCardTypes.IsValidType accepts is folded into
							// the single value "Fleet Card" before CCTypeChanged runs.
							if (IxtaNia.FleetCardTypes.IsValidType(sp.Result["PAYTYPE"]))
								_cardType = "Fleet Card";
							else
								_cardType = sp.Result["PAYTYPE"];
							this.CCTypeChanged();
						}
					}
				}
			}

			//SwipeImmediate
			if (QuataTra.Parameters.SwipeImmediate && QuataTra.Parameters.CCType == "Debit")
			{
				// BeginInvoke posts the click, so the swipe starts after this handler returns. The
				// debit path needs no amount. The credit path needs stand-alone mode and a credit
				// amount that parses to a value above zero.
				this.btnSwipeDebit.BeginInvoke(new EventHandler(this.btnSwipeDebit_Click));
			}
			else if (QuataTra.Parameters.SwipeImmediate && this.radioStandaloneCredit.Checked &&
						this.IsValidAmount(this.txtCreditAmount.Text, out amount) && amount > 0)
			{
				this.btnSwipe.BeginInvoke(new EventHandler(this.btnSwipe_Click));
			}

			if (_signaturePadMgr.SignaturePadPanelAvailable)
			{
				if (_signaturePadMgr.OnDemand)
					this.btnRequestSig.Show();
				else
				{
					// Application.DoEvents lets pending window messages be processed before
					// capture begins.
					Application.DoEvents();
					_signaturePadMgr.SignaturePadPanel.BeginCapture();
				}
			}
		}

		/// <summary>
		/// Errors from ending capture and unloading the pad are swallowed so that closing goes
		/// ahead. An EMV read still in progress is cancelled on the reader.
		/// </summary>
		private void CreditCardReturnDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_signaturePadMgr.SignaturePadPanelAvailable)
			{
				try
				{
					_signaturePadMgr.SignaturePadPanel.EndCapture();
					_signaturePadMgr.Unload();
				}
				catch (Exception)
				{
				}
			}

			if (_processingEmv)
			{
				_processingEmv = false;
				_cardReaderMgr.CancelEmv();
				if (_signaturePadMgr.OnDemand)
					this.btnRequestSig.Enabled = true;
			}
		}
		#endregion

		#region Main Controls Management
		/// <summary>
		/// Removes every "$" and then calls decimal.TryParse with the current culture. For example,
		/// "$5" gives 5, while "abc" returns false with amount 0. The sign is not checked here.
		/// </summary>
		private bool IsValidAmount(string inputAmount, out decimal amount)
		{
			amount = 0;
			if (inputAmount.Contains("$"))
				inputAmount = inputAmount.Replace("$", String.Empty);
			return decimal.TryParse(inputAmount, out amount);
		}

		/// <summary>
		/// Empty text passes only when the field is not required. A parsed amount must be above
		/// zero and is rewritten as #,#0.00; for example, "1500" becomes "1,500.00". The Process
		/// caption is refreshed in every case. The amount stays -1 for empty text and becomes 0 for
		/// unparsable text, so the caption then shows no dollar figure.
		/// </summary>
		private bool ValidateAmount(Control control, bool required)
		{
			bool valid = false;
			decimal amount = -1;
			string value = control.Text;

			if (string.IsNullOrEmpty(value))
			{
				valid = !required;
				this.errors.SetError(control, required ? "This field is required." : null);
			}
			else
			{
				valid = this.IsValidAmount(value, out amount);
				if (valid)
				{
					if (amount > 0)
					{
						control.Text = amount.ToString("#,#0.00");
						this.errors.SetError(control, null);
					}
					else
					{
						valid = false;
						this.errors.SetError(control, "Value must be greater than zero.");
					}
				}
				else
					this.errors.SetError(control, "Invalid value.");
			}

			this.SetProcessButtonAmount(amount);
			return valid;
		}

		/// <summary>
		/// Trims the box in place, then lets FieldValidation.ValidateDigitsOnly decide. Its error
		/// text, or null, goes straight to the error provider.
		/// </summary>
		private bool ValidateDigitsOnly(Control control, bool required)
		{
			string error = null;
			control.Text = control.Text.Trim();
			bool valid = FieldValidation.ValidateDigitsOnly(control.Text.Trim(), required, out error);
			this.errors.SetError(control, error);
			return valid;
		}

		/// <summary>
		/// The name becomes optional for the "LORVALIN" type, for any swipe with SwipeData, and for
		/// a swipe with both EPB and KSN. The field is valid when it is not required or when the
		/// trimmed text is non-empty.
		/// </summary>
		private bool ValidateCCName(Control control, bool required)
		{
			string text = control.Text.Trim();

			if (control.Text != text)
				control.Text = text;
			if (_cardType == "LORVALIN" || (!string.IsNullOrEmpty(_swipeResult.SwipeData) || (!string.IsNullOrEmpty(_swipeResult.EPB) && !string.IsNullOrEmpty(_swipeResult.KSN))))
				required = false;

			bool valid = (required && !string.IsNullOrEmpty(text)) || !required;
			this.errors.SetError(control, valid ? null : "This field is required.");
			return valid;
		}

		/// <summary>
		/// If the box matches neither the swiped number nor its masked form, all swipe, lookup and
		/// EMV state is discarded and any EMV read is cancelled, so later processing cannot send
		/// stale tracks. Text containing "X" while a swiped number is held only has to equal the
		/// mask. Otherwise the digit count decides. Nine digits set "LORVALIN". More than ten
		/// digits trigger a type lookup that must return a type. Ten or fewer digits clear the type
		/// and pass only when the field is optional.
		/// </summary>
		private bool ValidateCCNumber(Control control, Control controlErr, bool required)
		{
			bool valid = false;
			string text = control.Text.Trim();

			//if visible check to see if user has changed value since last swipe
			if (text.Length > 0 && control.Text != text)
				control.Text = text;
			if (!String.IsNullOrEmpty(_swipeInfo.CCNumber) && _swipeInfo.CCNumber != text && 
									SwipeInfo.MaskCCNumber(_swipeInfo.CCNumber) != text)
			{
				this._swipeInfo.Clear();
				this._swipeResult = new SwipeResult();
				this._cardTypeLookupResult = null;
				this._processingEmv = false;
				this._emvFallback = false;
				this._emvFallbackCode = null;
				_cardReaderMgr.CancelEmv();
				if (this._signaturePadMgr.OnDemand)
					this.btnRequestSig.Enabled = true;
			}

			if (text.Contains("X") && !String.IsNullOrEmpty(_swipeInfo.CCNumber))
				valid = SwipeInfo.MaskCCNumber(_swipeInfo.CCNumber) == text;
			else
			{
				string digitsOnly = Validation.DigitsOnly(text);
				if (digitsOnly.Length == 9)
				{
					this._cardType = "LORVALIN";
					valid = true;
				}
				else if (digitsOnly.Length > 10)
				{
					// Revalidating the same digits reuses _cardType and skips the lookup. The wait
					// cursor covers the blocking call.
					if (digitsOnly != _lastCardTypeLookup)
					{
						this._lastCardTypeLookup = digitsOnly;
						this.Cursor = Cursors.WaitCursor;
						this._cardType = SecurePostCardTypeLookup.CardTypeLookup(digitsOnly);
						this.Cursor = Cursors.Default;
					}
					valid = !String.IsNullOrEmpty(_cardType);
				}
				else
				{
					this._cardType = string.Empty;
					valid = !required;
				}
			}

			this.errors.SetError(controlErr, valid ? null : "This field is required.");
			return valid;
		}

		/// <summary>
		/// For the five listed types, expiration is never required and both lists are cleared. When
		/// both parts are chosen, a card is valid through its whole month: with current month 5 of
		/// year Y, 05/Y passes and 04/Y fails with "Card Expired". A missing part passes unless the
		/// field is required.
		/// </summary>
		private bool ValidateExpirationDate(ComboBox cmbExpMo, ComboBox cmbExpYr, bool required)
		{
			bool valid = false;

			if (this._cardType == "Goodyear" || this._cardType == "Drive Card" || this._cardType == "Service Central" || this._cardType == "LORVALIN" || this._cardType == "NorleTra")
			{
				required = false;
				cmbExpMo.SelectedIndex = -1;
				cmbExpYr.SelectedIndex = -1;
			}
			if (required)
			{
				if (cmbExpMo.SelectedIndex == -1 || cmbExpYr.SelectedIndex == -1)
				{
					this.errors.SetError(cmbExpYr, "This field is required.");
					return valid;
				}
			}

			if (cmbExpMo.SelectedIndex != -1 && cmbExpYr.SelectedIndex != -1)
			{
				int mm = int.Parse(cmbExpMo.Text);
				int yyyy = int.Parse(cmbExpYr.Text);
				valid = yyyy > this._curYear || (yyyy == this._curYear && !(mm < this._curMonth));
				this.errors.SetError(cmbExpYr, valid ? null : "Card Expired");
			}
			else
			{
				valid = true;
				this.errors.SetError(cmbExpYr, null);
			}

			return valid;
		}
		/// <summary>
		/// Fails only when no return type is selected. btnProcess_Click calls it only while the EBT
		/// box is checked.
		/// </summary>
		private bool ValidateEBTReturnType(ComboBox cmbEBTReturnType, bool required)
		{
			bool valid = false;

			if (cmbEBTReturnType.SelectedIndex == -1)
			{
				this.errors.SetError(cmbEBTReturnType, "This field is required.");
			}
			else
			{
				valid = true;
				this.errors.SetError(cmbEBTReturnType, null);
			}

			return valid;
		}

		private void txtAmount_Validated(object sender, EventArgs e)
		{
			// The amount is required only in return mode. In stand-alone mode an empty box is
			// accepted here and checked again when processing.
			this.ValidateAmount(this.txtAmount, this.radioReturn.Checked);
		}

		private void txtOrderID_Validated(object sender, EventArgs e)
		{
			// Order and transaction IDs are optional at field level. btnProcess_Click requires
			// them unless an unchanged PIN-bearing swipe is present.
			this.ValidateDigitsOnly(this.txtOrderID, false);
		}

		private void txtTransID_Validated(object sender, EventArgs e)
		{
			this.ValidateDigitsOnly(this.txtTransID, false);
		}

		private void txtCreditAmount_Validated(object sender, EventArgs e)
		{
			// The credit amount is required only while the stand-alone mode is selected.
			this.ValidateAmount(this.txtCreditAmount, this.radioStandaloneCredit.Checked);
		}

		private void txtMerchantOrderNumber_Validated(object sender, EventArgs e)
		{
			this.txtMerchantOrderNumber.Text = this.txtMerchantOrderNumber.Text.Trim();
		}

		/// <summary>
		/// Builds and loads a CardIdInfo once per dialog. Once _cardIdInfo is non-null, later calls
		/// do nothing, even if no promo codes came back. The list is filled only when it is empty,
		/// using the txtAmount value and the PromoCode parameter. If nothing ends up selected, item
		/// 0 is chosen.
		/// </summary>
		private void LoadPromoCodes()
		{
			if (this._cardIdInfo == null)
			{
				this._cardIdInfo = new CardIdInfo.CardIdInfo(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, "GEMY");
				this._cardIdInfo.Load(QuataTra.Parameters.MerchantPIN);
				if (this._cardIdInfo.PromoCodes.Count > 0 && this.comboNorleTraPromos.Items.Count == 0)
				{
					decimal amount = 0;
					decimal.TryParse(this.txtAmount.Text, out amount);
					PromoComboBox.PopulatePromoComboBox(amount, this.comboNorleTraPromos, this._cardIdInfo.PromoCodes, QuataTra.Parameters.PromoCode, false, false);
					if (this.comboNorleTraPromos.SelectedIndex < 0)
						this.comboNorleTraPromos.SelectedIndex = 0;
					this.lblNorleTraPromos.Show();
					this.comboNorleTraPromos.Show();
				}
			}
		}

		/// <summary>
		/// Hides the promo row for every type except "NorleTra". The five listed types hide the
		/// expiration row; "LORVALIN" also clears the name error, and "NorleTra" loads promo codes.
		/// Any other type, including empty, shows the expiration row again.
		/// </summary>
		private void CCTypeChanged()
		{
			if (this._cardType != "NorleTra")
			{
				this.lblNorleTraPromos.Hide();
				this.comboNorleTraPromos.Hide();
			}

			if (this._cardType == "Goodyear" || this._cardType == "Drive Card" || this._cardType == "Service Central" || this._cardType == "LORVALIN" || this._cardType == "NorleTra")
			{
				this.ToggleCCExp(false);
				if (this._cardType == "LORVALIN")
					this.errors.SetError(this.txtCCName, null);
				else if (this._cardType == "NorleTra")
				{
					this.LoadPromoCodes();
				}
			}
			else
				this.ToggleCCExp(true);
		}

		private void txtCCName_Validated(object sender, EventArgs e)
		{
			this.ValidateCCName(this.txtCCName, false);
		}

		/// <summary>
		/// Returns the number field to its unmasked, empty state by hiding the mask box and
		/// clearing and showing the real box. Layouts are suspended outermost first and resumed
		/// innermost first, so the swap is laid out once.
		/// </summary>
		private void ResetCCNumberField()
		{
			this._focusCcNumber = false;

			this.SuspendLayout();
			this.flowCCNumber.SuspendLayout();
			this.txtCCMask.SuspendLayout();
			this.txtCCNumber.SuspendLayout();

			this.txtCCMask.Hide();
			this.txtCCNumber.Clear();
			this.txtCCNumber.Show();

			this.txtCCNumber.ResumeLayout();
			this.txtCCMask.ResumeLayout();
			this.flowCCNumber.ResumeLayout();
			this.errors.SetError(this.flowCCNumber, null);
			this.ResumeLayout();
		}

		/// <summary>
		/// Masking applies only when masking is not disabled and the number has five or more
		/// characters with no "X". For a keyed "1234567890123456", the mask box shows twelve "●"
		/// followed by "3456". The real box is hidden but keeps the digits for validation and
		/// sending.
		/// </summary>
		private void txtCCNumber_LostFocus(object sender, EventArgs e)
		{
			// dont mask if swiped
			string number = txtCCNumber.Text.Trim();
			if (!QuataTra.Parameters.DisableKeyedMasking && !string.IsNullOrEmpty(number) && number.Length > 4 && !number.Contains("X"))
			{
				this._focusCcNumber = true;

				this.SuspendLayout();
				this.flowCCNumber.SuspendLayout();
				this.txtCCMask.SuspendLayout();
				this.txtCCNumber.SuspendLayout();

				this.txtCCMask.Text = number.Substring(number.Length - 4, 4).PadLeft(number.Length, '●');
				this.txtCCMask.Show();
				this.txtCCNumber.Hide();

				this.txtCCNumber.ResumeLayout();
				this.txtCCMask.ResumeLayout();
				this.flowCCNumber.ResumeLayout();
				this.ResumeLayout();
			}
		}

		private void txtCCNumber_Click(object sender, EventArgs e)
		{
			// Clicking an empty number box starts a swipe when the reader accepts keyed input,
			// because the box is read-only in that case.
			if (string.IsNullOrEmpty(this.txtCCNumber.Text) && this._cardReaderMgr.SupportsKeyed)
				this.btnSwipe_Click(sender, e);
		}

		private void txtCCMask_GotFocus(object sender, EventArgs e)
		{
			// Only while _focusCcNumber is set: focusing the mask swaps back to the real box and
			// places the caret after the last character.
			if (this._focusCcNumber)
			{
				this._focusCcNumber = false;

				this.SuspendLayout();
				this.flowCCNumber.SuspendLayout();
				this.txtCCMask.SuspendLayout();
				this.txtCCNumber.SuspendLayout();

				this.txtCCMask.Hide();
				this.txtCCNumber.Show();
				this.txtCCNumber.Focus();
				this.txtCCNumber.Select(txtCCNumber.Text.Length, 0);

				this.txtCCNumber.ResumeLayout();
				this.txtCCMask.ResumeLayout();
				this.flowCCNumber.ResumeLayout();
				this.ResumeLayout();
			}
		}

		private void txtCCNumber_Validated(object sender, EventArgs e)
		{
			// CCTypeChanged runs only when validation changed _cardType, so the expiration and
			// promo rows are not redrawn on every focus loss.
			string previousCardType = this._cardType;

			this.ValidateCCNumber(this.txtCCNumber, this.flowCCNumber, false);

			if (this._cardType != previousCardType)
				this.CCTypeChanged();
		}

		private void cmbExpYr_Validated(object sender, EventArgs e)
		{
			this.ValidateExpirationDate(this.cmbExpMo, this.cmbExpYr, false);
		}

		private void cmbExpYr_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Applies only to a swipe. If the chosen month or year differs from the swiped one,
			// the user must confirm. Yes keeps the new value and, when the swipe data contains
			// "|", clears the number box; No or Cancel restores the swiped month and year.
			if (!String.IsNullOrEmpty(_swipeResult.SwipeData) && _swipeInfo.ExpChanged((string)this.cmbExpMo.SelectedValue, (string)this.cmbExpYr.SelectedValue))
			{
				DialogResult dlgResult = MessageBox.Show(this, "Are you sure you want to change the card expiration?\n\n" + 
					"Changing the card expiration of a swiped card invalidates the swipe.",this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (dlgResult == DialogResult.Yes)
				{
					if (_swipeResult.SwipeData.Contains("|"))
						this.txtCCNumber.Clear();
				}
				else
				{
					this.cmbExpMo.Text = _swipeInfo.ExpMo;
					this.cmbExpYr.Text = _swipeInfo.ExpYr;
				}
			}
		}
		#endregion

		#region Button Handlers
		/// <summary>
		/// Shows the card panel in place of the debit button and posts a swipe click, so the swipe
		/// starts after this handler returns.
		/// </summary>
		private void btnSwipeDebit_Click(object sender, EventArgs e)
		{
			this.btnSwipeDebit.Hide();
			this.panelRight.Show();
			this.btnSwipe.Focus();
			this.btnSwipe.BeginInvoke(new EventHandler(this.btnSwipe_Click));
		}

		/// <summary>
		/// Produces a caption such as "Process $1,234.50". Zero or negative amounts show just
		/// "Process".
		/// </summary>
		private void SetProcessButtonAmount(decimal amount)
		{
			string text = "Process";

			if (amount > 0)
				text += " $" + amount.ToString("#,#0.00");

			this.btnProcess.Text = text;
		}

		/// <summary>
		/// Resets all swipe, lookup and EMV state and empties the card fields. It leaves _useToken
		/// and the amount boxes alone. When a pad is available, a hidden signature table is
		/// returned to live capture before the pad is cleared.
		/// </summary>
		protected void ClearSwipe()
		{
			this._swipeResult = new SwipeResult();
			this._swipeInfo = new SwipeInfo();
			this.txtCCName.Clear();
			this.txtCCNumber.Clear();
			this.cmbExpMo.SelectedIndex = -1;
			this.cmbExpYr.SelectedIndex = -1;
			this.lblNorleTraPromos.Hide();
			this.comboNorleTraPromos.Hide();
			this.pictSig.Hide();
			this.ResetCCNumberField();
			this._cardTypeLookupResult = null;
			this._lastCardTypeLookup = null;
			this._processingEmv = false;
			this._emvFallback = false;
			this._emvFallbackCode = null;
			if (this._signaturePadMgr.OnDemand)
				this.btnRequestSig.Enabled = true;
			if (this.IsSigPadAvailable())
			{
				if (!this.tableSig.Visible)
				    this.ReactivateSigPanel();
				this._signaturePadMgr.ClearSig();
			}
			this.btnSwipe.Focus();
		}

		/// <summary>
		/// Returns true or an error message string, so callers test the type. A positive amount in
		/// the active box is reformatted. A zero, negative or unparsable amount blocks the swipe
		/// only when the reader requires an amount or supports EMV.
		/// </summary>
		protected object ReadyToSwipe()
		{
			decimal amount;
            amount = 0;
			TextBox box = (this.radioStandaloneCredit.Checked ? this.txtCreditAmount : this.txtAmount);

			if (this.IsValidAmount(box.Text, out amount) && amount > 0)
			{
				box.Text = amount.ToString("#,##0.00");
				this.errors.SetError(box, null);
			}

			if (amount <= 0 && (this._cardReaderMgr.AmountRequired || this._cardReaderMgr.SupportsEmv()))
			{
				this.errors.SetError(box, "This field is required.");
				return "Please enter an Amount greater than zero.";
			}
			else
				return true;
		}

		/// <summary>
		/// If the year list holds its _mask item, the real years are in TempItem. A swiped year
		/// later than the last listed int is appended so the Text assignment can match it; with the
		/// list ending at Y+14, a swiped year of Y+20 is added.
		/// </summary>
		private void SetCCExp(string expMo, string expYr)
		{
			ComboBox.ObjectCollection controls;
			if (this.cmbExpYr.Items.Contains(this.cmbExpYr._mask))
				controls = this.cmbExpYr.TempItem;
			else
				controls = this.cmbExpYr.Items;

			int expectedMaximum = (int)controls[controls.Count - 1];
			int value;
			if (Int32.TryParse(expYr, out value) && value > expectedMaximum)
				controls.Add(value);
			
			cmbExpMo.Text = expMo;
			cmbExpYr.Text = expYr;
		}

		/// <summary>
		/// When the expiration row hides while one of its lists has focus, focus moves to Process
		/// so it does not stay on a hidden control.
		/// </summary>
		private void ToggleCCExp(bool showExp)
		{
			if (showExp) {
				this.lblCCExp.Show();
				this.flowLayoutExp.Show();
			} else { 
				this.lblCCExp.Hide();
				this.flowLayoutExp.Hide();
				if (this.cmbExpMo.Focused || this.cmbExpYr.Focused)
					this.btnProcess.Focus();
			}
		}

		/// <summary>
		/// A typed name is saved to the CCName parameter before ClearSwipe empties the box, and the
		/// amount check runs after the clear. The reader is set to refund mode before Swipe. A
		/// plain cancel is silent, or closes the dialog when ExitOnCancelledSwipe is set. An error
		/// starting with "EMV|" offers a fallback swipe; any other error shows a warning.
		/// </summary>
		private void btnSwipe_Click(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(this.txtCCName.Text))
				QuataTra.Parameters.CCName = this.txtCCName.Text;
			this.ClearSwipe();

			object result = this.ReadyToSwipe();
			if (result is string)
			{
				TextBox box = (this.radioStandaloneCredit.Checked ? this.txtCreditAmount : this.txtAmount);
				box.Focus();
				this.errors.SetError(box, (string)result);
				MessageBox.Show("Please enter an Amount.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			decimal amount = 0;
			// Unparsable text leaves the amount at 0, a case ReadyToSwipe allows only when the
			// reader needs no amount.
			decimal.TryParse(((this.radioStandaloneCredit.Checked) ? this.txtCreditAmount.Text : this.txtAmount.Text), out amount);

			this._cardTypeLookupResult = null;
			this._processingEmv = false;
			if (this._emvAuthorizationRequestHandler == null)
			{
				this._emvAuthorizationRequestHandler = new EventHandler(this.HandleEMVAuthorizationRequest);
				this._cardReaderMgr.EMVAuthorizationRequest += this._emvAuthorizationRequestHandler;
			}
			_cardReaderMgr.Refund = true;
			_swipeResult = _cardReaderMgr.Swipe(this, amount, -1);
			if (_swipeResult.Succeeded)
				this.HandleSwipeData(amount);
			else if (_swipeResult.LastError == "Cancelled" && QuataTra.Parameters.ExitOnCancelledSwipe)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			else if (_swipeResult.LastError != "Cancelled")
			{
				if (_swipeResult.LastError.StartsWith("EMV|"))
				{
					// Everything after the four-character "EMV|" prefix is the error code.
					// Confirming the dialog stores it and posts the fallback swipe.
					string errorCode = _swipeResult.LastError.Substring(4);
					string errorMsg = EmvTagId.GetErrorResponseMessage(errorCode);
					SecurePostUIResult spr = new SecurePostUIResult(_result.TransactionType, amount, errorMsg);
					EmvAuthConfErrDlg dlg = new EmvAuthConfErrDlg(spr, errorCode);
					dlg.ErrorMsg = errorMsg;
					if (dlg.ShowDialog(this) == DialogResult.Yes)
					{
						_emvFallbackCode = errorCode;
						BeginInvoke(new EventHandler(BeginEmvFallbackSwipe));
					}
				}
				else
					MessageBox.Show(this, "Swipe Failed! Please try again.\n\n" + _swipeResult.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// ClearSwipe wipes _emvFallbackCode, so the code is saved first and restored afterwards.
		/// The fallback swipe then runs with _emvFallback set. A reader-supplied type lookup is
		/// copied here, so HandleSwipeData skips its own lookup.
		/// </summary>
		private void BeginEmvFallbackSwipe(object sender, EventArgs e)
		{
			decimal amount;
			decimal.TryParse(this.txtAmount.Text, out amount);
			string errorCode = this._emvFallbackCode;
			this.ClearSwipe();
			this._emvFallbackCode = errorCode;
			this._emvFallback = true;
			this._cardTypeLookupResult = null;
			this._swipeResult = _cardReaderMgr.EmvFallbackSwipe(amount, 0);
			if (_swipeResult.Succeeded)
			{
				if (_cardReaderMgr.CardTypeLookupResult != null)
					this._cardTypeLookupResult = new Dictionary<string, string>(_cardReaderMgr.CardTypeLookupResult);
				this.HandleSwipeData(amount);
			}
			else if (_swipeResult.LastError == "Cancelled" && QuataTra.Parameters.ExitOnCancelledSwipe)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			else if (_swipeResult.LastError != "Cancelled")
				MessageBox.Show(this, "Swipe Failed! Please try again.\n\n" + _swipeResult.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void EMVAuthorizationRequestEventHandler(object sender, EventArgs e)
		{
			this.BeginInvoke(new EventHandler(this.HandleEMVAuthorizationRequest));
		}

		/// <summary>
		/// Handles the reader's EMVAuthorizationRequest. Marking EMV as in progress disables
		/// on-demand signature requests until the transaction finishes or the swipe is cleared.
		/// </summary>
		private void HandleEMVAuthorizationRequest(object sender, EventArgs e)
		{
			Logger.Log("HandleEMVAuthorizationRequest");
			this._processingEmv = true;
			if (this._signaturePadMgr.OnDemand)
				this.btnRequestSig.Enabled = false;
		}

		/// <summary>
		/// Parses the reader data with TrackParser, fills the card fields, then finds the card
		/// type. Tracks missing from the reader result are taken from the parser. SwipeData becomes
		/// the parser's encrypted data (Track3 for IsMagTekeDynamo readers) or Track1 joined with
		/// Track2; if it equals the bare card number, the joined tracks are used instead. A failed
		/// parse shows a warning.
		/// </summary>
		private void HandleSwipeData(decimal amount)
		{
			if (_swipeResult.Succeeded)
			{
				if (_cardReaderMgr.CardTypeLookupResult != null)
					this._cardTypeLookupResult = new Dictionary<string, string>(_cardReaderMgr.CardTypeLookupResult);

				TrackParser swipeData = new TrackParser(_cardReaderMgr.EncryptedReaderType);
				if (swipeData.Parse(_swipeResult.SwipeData, _swipeResult.Track3))
				{
					_swipeInfo = new SwipeInfo(swipeData);
					if (String.IsNullOrEmpty(_swipeResult.Track1) && !String.IsNullOrEmpty(swipeData.Track1))
						_swipeResult.Track1 = swipeData.Track1;
					if (String.IsNullOrEmpty(_swipeResult.Track2) && !String.IsNullOrEmpty(swipeData.Track2))
						_swipeResult.Track2 = swipeData.Track2;
					if (swipeData.IsEncrypted)
                    {
						_swipeResult.SwipeData = swipeData.SwipeData;
						if (_cardReaderMgr.IsMagTekeDynamo)
							_swipeResult.SwipeData = swipeData.Track3;
                    }
					else
						_swipeResult.SwipeData = _swipeResult.Track1 + _swipeResult.Track2;
					if (_swipeResult.SwipeData == swipeData.CCNumber)
						_swipeResult.SwipeData = _swipeResult.Track1 + _swipeResult.Track2;

					// Numbers longer than ten characters are masked for display; shorter ones,
					// such as nine-digit numbers, show in full.
					string ccNumber = swipeData.CCNumber;
					if (ccNumber.Length > 10)
						ccNumber = SwipeInfo.MaskCCNumber(ccNumber);
					string ccName = swipeData.CCName;
					// When the tracks carry no name, the reader manager is asked for one from
					// SigData.
					if (String.IsNullOrEmpty(ccName))
						ccName = _cardReaderMgr.GetCCName(_swipeResult.SigData);
					this.txtCCNumber.Text = ccNumber;
					this.txtCCName.Text = ccName;
					
					// A server lookup runs only when the reader gave no result. Encrypted data
					// goes to EncryptedSwipeData when TrackParser recognises it, otherwise to
					// SwipeData. For IsMagTekeDynamo readers, SigData starting with "EMV|" marks
					// an EMV read; otherwise any stored fallback code is passed along.
					if (this._cardTypeLookupResult == null)
					{
						SecurePostCardTypeLookup cardLookup = new SecurePostCardTypeLookup();
						if (swipeData.IsEncrypted)
						{
							cardLookup.EncryptedReaderType = _cardReaderMgr.EncryptedReaderType;
							int dummy;
							if (TrackParser.IsEncryptedSwipeData(_swipeResult.SwipeData, out dummy))
								cardLookup.EncryptedSwipeData = _swipeResult.SwipeData;
							else
								cardLookup.SwipeData = _swipeResult.SwipeData;

							if (_cardReaderMgr.IsMagTekeDynamo)
							{
								if (_swipeResult.SigData != null && _swipeResult.SigData.StartsWith("EMV|"))
								{
									this._processingEmv = true;
									cardLookup.EmvFlag = true;
								}
								else if (!string.IsNullOrEmpty(_emvFallbackCode))
									cardLookup.EmvFallback = _emvFallbackCode;
							}
						}
						else
							cardLookup.SwipeData = _swipeResult.SwipeData;

						this.Cursor = Cursors.WaitCursor;
						if (cardLookup.CardTypeLookup())
							this._cardTypeLookupResult = new Dictionary<string, string>(cardLookup.CardTypeLookupResult);
						this.Cursor = Cursors.Default;
					}
					
					if (this._cardTypeLookupResult != null)
					{
						// Fleet types map to one "Fleet Card" value, so later checks compare a
						// single string.
						this._cardType = this._cardTypeLookupResult["PAYTYPE"];
						if (this._cardType == "Fleet Card" || FleetCardTypes.IsValidType(this._cardTypeLookupResult["PAYTYPE"]))
							this._cardType = "Fleet Card";
					}

					SetCCExp(swipeData.CCExpMo, swipeData.CCExpYr);

					this.CCTypeChanged();
					// Focus goes to the name box when the swipe had no name. Otherwise Process is
					// clicked through a posted message if ProcessOnSwipe is set, or simply
					// focused.
					if (String.IsNullOrEmpty(this.txtCCName.Text))
						this.txtCCName.Focus();
					else if (QuataTra.Parameters.ProcessOnSwipe)
						this.btnProcess.BeginInvoke(new EventHandler(this.btnProcess_Click));
					else
						this.btnProcess.Focus();

					// A signature image captured by the reader is shown at once, and DoEvents
					// paints it before the handler returns.
					if (!String.IsNullOrEmpty(_swipeResult.SigBmpFile))
					{
						this.SuspendLayout();
						this.pictSig.ImageLocation = _swipeResult.SigBmpFile;
						this.pictSig.Load();
						this.grpSig.Show();
						this.pictSig.Show();
						this.ResumeLayout();
						Application.DoEvents();
					}

				}
				else
					MessageBox.Show(this, "Swipe Failed! Please try again.\n\n" + _swipeResult.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		protected bool IsSigPadAvailable()
		{
			// A pad counts as available when it is on-demand or reports Available, and its panel
			// exists as well.
			return ((_signaturePadMgr.OnDemand || _signaturePadMgr.Available) && _signaturePadMgr.SignaturePadPanelAvailable);
		}

		private void CaptureSignature()
		{
			// Does nothing once a TIFF file exists, so repeated calls keep the first signature.
			// Otherwise capture stops and SaveSigs writes the image, filling both file fields by
			// reference.
			if (String.IsNullOrEmpty(this._swipeResult.SigTiffFile) && this.IsSigPadAvailable())
			{
				this._signaturePadMgr.SignaturePadPanel.EndCapture();
				SignaturePadMgr.SaveSigs(this._signaturePadMgr.SignaturePadPanel.SignatureImage, 
											ref this._swipeResult.SigTiffFile, ref this._swipeResult.SigBmpFile);
			}
		}
		private void SwapSigPanel()
		{
			// Copies the static panel's attributes to the live pad panel and puts it in cell 0,0.
			// SwapStaticSigPanel reverses this while SigRequiredDlg is shown.
			_signaturePadMgr.CopyPanelAttributes(panelSigImg);
			this.tableSig.Controls.Remove(this.panelSigImg);
			this.tableSig.Controls.Add(this._signaturePadMgr.SignaturePadPanel, 0, 0);
		}

		private void SwapStaticSigPanel()
		{
			this.tableSig.Controls.Remove(this._signaturePadMgr.SignaturePadPanel);
			this.tableSig.Controls.Add(panelSigImg, 0, 0);
		}

		private void ReactivateSigPanel()
		{
			// Puts the live panel back, hides the previous signature picture and restarts capture.
			if (this.IsSigPadAvailable())
			{
				this.SuspendLayout();
				this.SwapSigPanel();
				this.pictSig.Hide();
				this.tableSig.Show();
				this.ResumeLayout();
				this._signaturePadMgr.SignaturePadPanel.BeginCapture();
			}
		}

		/// <summary>
		/// Returns false only when a signature is required, none exists after trying, and the pad
		/// is available. EMV reads skip this check and are handled after the response. In return
		/// mode the card group is hidden so the signature group can show. On-demand pads get one
		/// SigRequestDlg attempt; other pads show SigRequiredDlg over the static panel.
		/// </summary>
		protected bool CheckForRequiredSig()
		{
			bool captureSuccessful = true;
			if (!this._processingEmv && this._sigRequired && String.IsNullOrEmpty(this._swipeResult.SigTiffFile))
			{
				if (!this.radioStandaloneCredit.Checked)
				{
					this.grpCC.Hide();
					this.grpSig.Show();
					this.panelRight.Show();
				}
				this.CaptureSignature();
				if (String.IsNullOrEmpty(this._swipeResult.SigTiffFile) && this.IsSigPadAvailable())
				{
					captureSuccessful = false;
					if (this._signaturePadMgr.OnDemand)
					{
						SigRequestDlg dlg = new SigRequestDlg(this._signaturePadMgr, QuataTra.Parameters.SignaturePrompt, false);
						dlg.Text = "Signature Required";
						if (dlg.ShowDialog(this) == DialogResult.OK)
						{
							this.CaptureSignature();
							captureSuccessful = !string.IsNullOrEmpty(this._swipeResult.SigTiffFile);
						}
					}
					else
					{
						SigRequiredDlg dlg = new SigRequiredDlg(this._signaturePadMgr, false);
						SwapStaticSigPanel();
						if (dlg.ShowDialog(this) == DialogResult.OK)
						{
							this._swipeResult.SigBmpFile = dlg.SigBmpFilename;
							// An OK with no bitmap rearms the live panel and posts another Process
							// click, while this call still returns false.
							if (string.IsNullOrEmpty(this._swipeResult.SigBmpFile))
							{
								this.ReactivateSigPanel();
								this.btnProcess.BeginInvoke(new EventHandler(this.btnProcess_Click));
							}
							else
							{
								SignaturePadMgr.PopulateSigIfAvail(ref this._swipeResult.SigTiffFile, ref this._swipeResult.SigBmpFile);
								this.ReactivateSigPanel();
								captureSuccessful = true;
							}
						}
						else
							this.ReactivateSigPanel();
					}
				}
			}
			return captureSuccessful;
		}

		/// <summary>
		/// Every early exit below sets DialogResult.None to keep the dialog open. The order is
		/// fixed: field validation first, then the required signature, then the override PIN, then
		/// the request is built and sent.
		/// </summary>
		private void btnProcess_Click(object sender, EventArgs e)
		{
			// The validators are combined with &= rather than &&, so every invalid field gets its
			// error mark in one pass. In return mode, wasSwiped means the swipe carried a PIN
			// block and a key serial number and the shown card details are unchanged; the order
			// and transaction IDs then become optional.
			bool wasSwiped=false, valid=true;

			if (radioStandaloneCredit.Checked)
			{
				valid &= this.ValidateAmount(this.txtCreditAmount, true);
				if (this._useToken)
					valid &= this.ValidateTokenizationFields();
				else
				{
					valid &= this.ValidateCCName(this.txtCCName, true);
					valid &= this.ValidateCCNumber(this.txtCCNumber, this.flowCCNumber, true);
					valid &= this.ValidateExpirationDate(this.cmbExpMo, this.cmbExpYr, true);
				}
				if (this.chkEBTReturn.Checked) 
					valid &= this.ValidateEBTReturnType(this.cmbEBTReturnType, true);
			}
			else 
			{
				wasSwiped = (!String.IsNullOrEmpty(this._swipeResult.EPB) && 
					!String.IsNullOrEmpty(this._swipeResult.KSN) && 
					!_swipeInfo.Changed(this.txtCCNumber.Text, this.txtCCName.Text, 
										cmbExpMo.Text, cmbExpYr.Text));
				valid &= this.ValidateAmount(this.txtAmount, true);
				valid &= this.ValidateDigitsOnly(this.txtOrderID, !wasSwiped);
				valid &= this.ValidateDigitsOnly(this.txtTransID, !wasSwiped);
			}

			if (!valid)
			{
				MessageBox.Show("Please correct the indicated fields to continue.",this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}

			// check sig after other controls have been validated
			if (!this.CheckForRequiredSig())
			{
				this.DialogResult = DialogResult.None;
				return;
			}
						
			// setup basic parameters for call
			SecurePostCC sp = new SecurePostCC(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
										QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);

			// Stand-alone credits ask for an override PIN unless DisableOverridePIN is set. A
			// cancelled or empty prompt keeps the dialog open.
			if (this.radioStandaloneCredit.Checked) 
			{ 
				// if hardware enabled the option to override permissions, perform override process
				if (!QuataTra.Parameters.DisableOverridePIN) {
					string overridePIN = string.Empty;
					OverridePINPrompt overridePrompt = new OverridePINPrompt();
					if (overridePrompt.ShowDialog(this) == DialogResult.OK)
						overridePIN = overridePrompt.OverridePIN;
					if (String.IsNullOrEmpty(overridePIN)) {
						MessageBox.Show("An Override PIN is required to process this transaction.", this.Text,
										MessageBoxButtons.OK, MessageBoxIcon.Error);					
						this.DialogResult = DialogResult.None;
						return;
					}
					sp.OverridePin = overridePIN;
				}

				sp.MerchantOrderNumber = this.txtMerchantOrderNumber.Text;

				if (!String.IsNullOrEmpty(this._swipeResult.SwipeData))
				{
					// Swiped data is sent only while the card fields still match the swipe. When
					// the expiration lists are hidden, only the number is compared.
					if (!(cmbExpMo.Visible ? _swipeInfo.Changed(this.txtCCNumber.Text, this.txtCCName.Text, cmbExpMo.Text, cmbExpYr.Text) : 
												_swipeInfo.Changed(this.txtCCNumber.Text)))
					{
						int dummy = 0;
						// TrackParser.IsEncryptedSwipeData chooses between the encrypted and plain
						// fields; its out value is not used.
						if (TrackParser.IsEncryptedSwipeData(this._swipeResult.SwipeData, out dummy))
						{
							sp.EncryptedSwipeData = this._swipeResult.SwipeData;
							sp.EncryptedReaderType = this._cardReaderMgr.EncryptedReaderType;
						}
						else if (!string.IsNullOrEmpty(this._swipeResult.SwipeData))
							sp.SwipeData = this._swipeResult.SwipeData;
						else
						{
							sp.Track1 = this._swipeResult.Track1;
							sp.Track2 = this._swipeResult.Track2;
						}
						if (TrackParser.IsContactless(this._swipeResult))
							sp.ContactlessFlag = "1";
						if (!String.IsNullOrEmpty(this._swipeResult.EPB) && !String.IsNullOrEmpty(this._swipeResult.KSN))
						{
							sp.EncryptedPinBlock = this._swipeResult.EPB;
							sp.KeySerialNumber = this._swipeResult.KSN;
						}
						if (this._processingEmv || this._cardReaderMgr.HasEmvTransData)
						{
							sp.EmvFlag = true;
							sp.SetEmvTransactionData(this._cardReaderMgr.GetEmvTransactionData());
						}
						// The fallback marker is set only after an EMV fallback swipe; otherwise
						// null is passed.
						sp.SetEmvFallback(_emvFallback ? "CDIV" : null);
					}
				}
				else
				{
					// In the keyed path only digits are sent, and a nine-digit entry gets the
					// fixed six-digit prefix shown; for example, 123456789 becomes
					// 589409123456789.
					string name = Validation.DigitsOnly(this.txtCCNumber.Text);
					if (name.Length == 9) // LORVALIN
						name = "589409" + name;
					sp.CCNumber = name;
				}
					
				sp.CCName = this.txtCCName.Text;
				// These four types send the fixed expiration 12/2049 instead of the list values.
				// "LORVALIN" is not among them and sends the list text.
				if (_cardType == "Goodyear" || _cardType == "Drive Card" || _cardType == "Service Central" || _cardType == "NorleTra")
				{
					sp.ExpMonth = "12";
					sp.ExpYear = "2049";
					if (this._cardType == "NorleTra" && this.comboNorleTraPromos.Visible)
					{
						if (this.comboNorleTraPromos.SelectedIndex < 0)
							this.comboNorleTraPromos.SelectedIndex = 0;
						ComboBoxKeyValuePair<string, string> item = (ComboBoxKeyValuePair<string, string>)this.comboNorleTraPromos.Items[this.comboNorleTraPromos.SelectedIndex];
						string ticketTerms = item.Key;
						// Only the first four characters of the selected promo key are sent; for
						// example, "ABCDEF" sends "ABCD".
						if (ticketTerms.Length > 4)
							ticketTerms = ticketTerms.Substring(0, 4);
						sp.TicketTerms = ticketTerms;
					}
				}
				else
				{
					sp.ExpMonth = this.cmbExpMo.Text;
					sp.ExpYear = this.cmbExpYr.Text;
				}
				
				//setup fields for various scenarios
				this._result.AccountNumber = sp.CCNumber;
				this._result.AccountHolder = this.txtCCName.Text;
				if (!String.IsNullOrEmpty(this.cmbExpMo.Text) && !String.IsNullOrEmpty(this.cmbExpYr.Text))
					this._result.Expiration = cmbExpMo.Text + "/" + cmbExpYr.Text;
			}
			else if (wasSwiped)
			{
				// Return with an unchanged PIN swipe: the card data, PIN block and any EMV data go
				// with the refund, and the account number comes from the swipe, not from the box.
				int dummy = 0;
				if (TrackParser.IsEncryptedSwipeData(this._swipeResult.SwipeData, out dummy))
				{
					sp.EncryptedSwipeData = this._swipeResult.SwipeData;
					sp.EncryptedReaderType = this._cardReaderMgr.EncryptedReaderType;
				}
				else
				{
					sp.SwipeData = this._swipeResult.SwipeData;
					sp.Track1 = this._swipeResult.Track1;
					sp.Track2 = this._swipeResult.Track2;
				}
				if (TrackParser.IsContactless(this._swipeResult))
					sp.ContactlessFlag = "1";
				sp.EncryptedPinBlock = this._swipeResult.EPB;
				sp.KeySerialNumber = this._swipeResult.KSN;
				sp.CCNumber = this._swipeInfo.CCNumber;
				sp.CCName = this.txtCCName.Text;
				sp.ExpMonth = this.cmbExpMo.Text;
				sp.ExpYear = this.cmbExpYr.Text;
				if (this._processingEmv || this._cardReaderMgr.HasEmvTransData)
					sp.SetEmvTransactionData(this._cardReaderMgr.GetEmvTransactionData());
				sp.SetEmvFallback(_emvFallback ? "CDIV" : null);

				//setup fields for various scenarios
				this._result.AccountNumber = this._swipeInfo.CCNumber;
				this._result.AccountHolder = this.txtCCName.Text;
				if (!String.IsNullOrEmpty(this.cmbExpMo.Text) && !String.IsNullOrEmpty(this.cmbExpYr.Text))
					this._result.Expiration = cmbExpMo.Text + "/" + cmbExpYr.Text;
			}

			// capture signature if there is one and store the image file in transaction
			this.CaptureSignature();
			// CaptureSignature runs before UpdateImageFile, so a freshly saved signature is
			// annotated before its TIFF name goes into the request.
			this.UpdateImageFile();
			sp.SignatureFilename = this._swipeResult.SigTiffFile;
			sp.EmvCapable = this._cardReaderMgr.IsEmvCapable;

			bool done = false, errDlg = false;
			this.Cursor = Cursors.WaitCursor;
			// DoEvents repaints with the wait cursor before the blocking gateway call.
			Application.DoEvents();

			if (this.radioStandaloneCredit.Checked) 
			{
				if (this._useToken)
				{
					// A token credit copies the prepared request into a stored profile request,
					// then copies the outcome back so NormalizeResult reads a single object.
					SecurePostStoredProfile ssp = new SecurePostStoredProfile(sp);
					ssp.UserProfileID = this.txtToken.Text;
					ssp.Amount = this.txtCreditAmount.Text;
					Logger.Log("StoredProfile Credit");
					done = ssp.ProcessCredit();
					sp.FromStoredProfile(ssp);
				}
				else if (this.chkEBTReturn.Checked)
				{
					sp.Amount = this.txtCreditAmount.Text;
					// Index 0 and index 1 match the list's two items in designer order.
					if (this.cmbEBTReturnType.SelectedIndex == 0)
					{
						Logger.Log("EBT Food Stamp Return");
						done = sp.ProcessEBTFoodStampReturn();
					}
					if (this.cmbEBTReturnType.SelectedIndex == 1)
					{
						Logger.Log("EBT Cash Benefit Return");
						done = sp.ProcessEBTCashBenefitReturn();
					}
				} 
				else
				{
					Logger.Log("Standalone Credit");
					done = sp.ProcessCredit(this.txtCreditAmount.Text);
				}

				this.NormalizeResult(ref sp, done, string.Empty, string.Empty, this.txtCreditAmount.Text, this.txtCCName.Text);
			}
			else
			{
				Logger.Log("Transaction Refund");
				done = sp.ProcessCredit(this.txtTransID.Text, this.txtOrderID.Text, this.txtAmount.Text);
				this.NormalizeResult(ref sp, done, this.txtTransID.Text, this.txtOrderID.Text, this.txtAmount.Text, string.Empty);
			}
			this.Cursor = Cursors.Default;

			// A gateway error offers a retry that keeps the dialog open; any other answer cancels
			// the dialog.
			if (_result.Error)
			{
				TransErrorDlg dlg = new TransErrorDlg(this.Text + " Error", _result.Detail);
				if (dlg.ShowDialog(this) == DialogResult.Retry)
				{
					Logger.Log("Allowing user to retry transaction after transaction error");
					this.DialogResult = DialogResult.None;	// put sale dlg back into play
				}
				else
				{
					Logger.Log("Cancelled due to transaction error");
					this.DialogResult = DialogResult.Cancel; // abort transaction
				}
			}
			else if (_processingEmv)
			{
				// send EMV response
				bool autoVoid;
				// With an EMV read in progress, the gateway answer goes back to the reader, which
				// may demand an automatic void, report an error or return an offline signature
				// file. noSigBeforeEmv is captured before that call, so only a signature obtained
				// afterwards is uploaded later.
				string voidReason, errMsg, emvOfflineSig;
				bool noSigBeforeEmv = String.IsNullOrEmpty(this._swipeResult.SigTiffFile);
				bool isDebit = this._cardReaderMgr.IsEmvDebit();
				this._cardReaderMgr.SendEmvAuthResponse(this._result.Accepted, sp.EmvAuthRsp,
															out autoVoid, out voidReason, out errMsg, out emvOfflineSig);
				
				// receive offline signature during EMV chip read and show the image
				if (String.IsNullOrEmpty(this._swipeResult.SigTiffFile) && !String.IsNullOrEmpty(emvOfflineSig))
				{
					this._swipeResult.SigTiffFile = emvOfflineSig;
					SignaturePadMgr.PopulateSigIfAvail(ref this._swipeResult.SigTiffFile, ref this._swipeResult.SigBmpFile);
					this.UpdateImageFile();
					this.SuspendLayout();
					this.pictSig.ImageLocation = _swipeResult.SigBmpFile;
					this.pictSig.Load();
					this.pictSig.Show();
					this.ResumeLayout();
					Application.DoEvents();
				}

				errDlg = true;
				// An approval the card rejects is voided at the gateway and reported as declined.
				// The user may then clear the swipe and try again, or close the dialog with OK.
				if (this._result.Accepted && autoVoid)
				{
					errDlg = false;
					this._processingEmv = false;
					if (this._signaturePadMgr.OnDemand)
						this.btnRequestSig.Enabled = true;
					sp.SetEmvDebit(isDebit); // to set the DUKPT key
					this._result.Result = "DECLINED";
					this._result.TransactionResult = "DECLINED";
					this._result.ApprovalCode = String.Empty;
					this._result.Detail += " - VOID::Declined by EMV Card-" + voidReason + ":";
					if (!sp.ProcessVoid(this._result.TransactionID, this._result.OrderID))
						this._result.SetError(sp.LastError);
					EmvVoidedDlg voidDlg = new EmvVoidedDlg();
					if (voidDlg.ShowDialog(this) == DialogResult.OK)
					{
						this.ClearSwipe();
						this.btnSwipe.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
					this.DialogResult = DialogResult.OK;
					this.Close();
					return;
				}
				this._processingEmv = false;
				if (this._signaturePadMgr.OnDemand)
					this.btnRequestSig.Enabled = true;
				// An approved transaction with a device error offers a fallback swipe. A
				// voidReason of "D" selects the "DECLINED" code; any other value selects "ERROR".
				if (this._result.Accepted && !String.IsNullOrEmpty(errMsg))
				{
					if (MessageBox.Show("Device indicates an error:\r\n" + errMsg + 
											"\r\n\r\nWould you like to fallback to a card swipe?",
											"EMV Authorization Confirmation",
											MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						_emvFallbackCode = (voidReason == "D" ? "DECLINED" : "ERROR");
						this.BeginInvoke(new EventHandler(this.BeginEmvFallbackSwipe));
						return;
					}
				}

				// if approved and no signature is available, force a regular signature request if one is required
				if (this._result.Accepted && string.IsNullOrEmpty(this._swipeResult.SigTiffFile) &&
						!QuataTra.Parameters.SignatureOptional && !string.IsNullOrEmpty(QuataTra.Parameters.ReturnImageEncoding))
				{
					// Up to four further prompts follow the first capture. The loop ends early as
					// soon as a TIFF exists or the pad is no longer available.
					int retries = 4;
					this.CaptureSignature();
					while (string.IsNullOrEmpty(this._swipeResult.SigTiffFile) && this.IsSigPadAvailable() && retries-- > 0)
					{
						if (this._signaturePadMgr.OnDemand)
						{
							SigRequestDlg dlg = new SigRequestDlg(this._signaturePadMgr, QuataTra.Parameters.SignaturePrompt, false);
							dlg.Text = "Signature Required";
							if (dlg.ShowDialog(this) == DialogResult.OK)
								this.CaptureSignature();
						}
						else
						{
							SigRequiredDlg dlg = new SigRequiredDlg(this._signaturePadMgr, false);
							this.SwapStaticSigPanel();
							if (dlg.ShowDialog(this) == DialogResult.OK)
							{
								this._swipeResult.SigBmpFile = dlg.SigBmpFilename;
								SignaturePadMgr.PopulateSigIfAvail(ref this._swipeResult.SigTiffFile, ref this._swipeResult.SigBmpFile);
								this.ReactivateSigPanel();
							}
						}
					}
					this.UpdateImageFile();
				}

				if (!string.IsNullOrEmpty(_swipeResult.SigBmpFile))
					this._result.SigBmpFilename = _swipeResult.SigBmpFile;

				// upload new signature file, if one is available, and if not in offline response
				if (noSigBeforeEmv && !String.IsNullOrEmpty(this._result.OrderID) && 
						!String.IsNullOrEmpty(this._result.TransactionID) && !String.IsNullOrEmpty(this._swipeResult.SigTiffFile))
				{
					// The upload uses the SUBID from the gateway result, not the configured
					// sub-ID. It runs only when a signature exists now, none existed before the
					// EMV response, and both IDs are known.
					string subid = _result["SUBID"];
					SecurePostCC spSigUpload = new SecurePostCC(QuataTra.Parameters.ATSID, subid,
						QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
					spSigUpload.UploadSignature(this._result.TransactionID, this._result.OrderID, this._swipeResult.SigTiffFile);
				}
			}
			else
				errDlg = true;

			// The simple result dialog's answer becomes DialogResult. Yes opens the detailed view,
			// whose Retry clears the swipe and keeps the dialog open.
			if (errDlg)
			{
				SimpleResultDlg dlg = new SimpleResultDlg(this._result);
				DialogResult result = dlg.ShowDialog(this);

				if (result == DialogResult.Yes)
				{
					DetailedResultDlg crdlg = new DetailedResultDlg(this._result);
					result = crdlg.ShowDialog(this);
					if (result == DialogResult.Retry)
					{
						ClearSwipe();
						Logger.Log("Allowing user to retry transaction");
						result = DialogResult.None;	// put sale dlg back into play
					}
				}
				this.DialogResult = result;
			}
		}

		private void btnClearSig_Click(object sender, EventArgs e)
		{
			_signaturePadMgr.ClearSig();
		}

		private void btnRequestSig_Click(object sender, EventArgs e)
		{
			// Opens the signature request dialog on demand; CaptureSignature saves the image
			// later.
			if (_signaturePadMgr.SignaturePadPanelAvailable)
			{
				SigRequestDlg dlg = new SigRequestDlg(_signaturePadMgr, QuataTra.Parameters.SignaturePrompt, false);
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Switches to token mode: the lookup row hides and the token row shows. The number box
		/// gets twelve "X" followed by the last four characters, so "987654321" gives
		/// "XXXXXXXXXXXX4321". A null last4 leaves the box unchanged. Both expiration lists are
		/// cleared.
		/// </summary>
		private void SetToken(string token, string last4)
		{
			this._useToken = true;

			this.SuspendLayout();
			this.flowTokenLookup.Hide();
			this.tableToken.Show();

			if (last4 != null)
			{
				if (last4.Length <= 4)
					this.txtCCNumber.Text = "XXXXXXXXXXXX" + last4;
				else
				{
					last4 = last4.Substring(last4.Length - 4);
					this.txtCCNumber.Text = "XXXXXXXXXXXX" + last4;
				}
			}
			this.txtToken.Text = token;
			this.cmbExpMo.SelectedIndex = -1;
			this.cmbExpYr.SelectedIndex = -1;
			
			this.ResumeLayout();
		}

		/// <summary>
		/// Passes only when the token has at least one digit and the number box has at least four.
		/// The "NorleTra" type adds the promo check. Both error marks are set in one pass.
		/// </summary>
		protected bool ValidateTokenizationFields()
		{
			string valid = Validation.DigitsOnly(this.txtToken.Text);
			bool isValid = valid.Length > 0;
			this.errors.SetError(this.txtToken, valid.Length > 0 ? null : "Token must be a numeric value");

			valid = Validation.DigitsOnly(this.txtCCNumber.Text);
			isValid = isValid && valid.Length >= 4;
			this.errors.SetError(this.flowCCNumber, valid.Length >= 4 ? null : "Last 4 Digits required.");

			if (this._cardType == "NorleTra")
				isValid &= this.ValidateFormNorleTraCard();

			return isValid;
		}

		/// <summary>
		/// When the promo list is shown but nothing is selected, PromoPromptDlg asks for a code
		/// using the active mode's amount. Cancelling leaves the selection empty.
		/// </summary>
		private void RequireNorleTraPromo()
		{
			this.LoadPromoCodes();
			if (this.comboNorleTraPromos.Visible && this.comboNorleTraPromos.SelectedIndex == -1 && this.comboNorleTraPromos.Items.Count > 0 && this._cardIdInfo.PromoCodes.Count > 0)
			{
				decimal amount = 0;
				if (this.radioStandaloneCredit.Checked)
					decimal.TryParse(this.txtCreditAmount.Text, out amount);
				else
					decimal.TryParse(this.txtAmount.Text, out amount);
				NorleTra.PromoPromptDlg dlg = new NorleTra.PromoPromptDlg(this._cardIdInfo.PromoCodes, amount);
				if (dlg.ShowDialog(this) == DialogResult.OK)
					PromoComboBox.SelectPromoComboBoxCode(this.comboNorleTraPromos, dlg.PromoCode);
			}
		}

		/// <summary>
		/// The promo's minimum is compared with the amount box of the selected mode. A failed parse sets the amount to 0,
		/// replacing the -1.
		/// </summary>
		protected bool ValidateFormNorleTraCard()
		{
			// A hidden promo list always passes. With a promo minimum of 50 and an amount of
			// 49.99, the check fails with "Minimum Order Amount: $50".
			bool valid = true;
			if (this.comboNorleTraPromos.Visible)
			{
				this.RequireNorleTraPromo();
				if (this.comboNorleTraPromos.SelectedIndex >= 0)
				{
					this.errors.SetError(this.comboNorleTraPromos, null);
					decimal txtAmount = -1;
					decimal.TryParse(this.radioStandaloneCredit.Checked ? this.txtCreditAmount.Text : this.txtAmount.Text, out txtAmount);
					ComboBoxKeyValuePair<string, string> item = (ComboBoxKeyValuePair<string, string>)this.comboNorleTraPromos.Items[this.comboNorleTraPromos.SelectedIndex];
					CardIdInfo.PromoCode promo = this._cardIdInfo.GetPromoCode(item.Key, item.Value);
					if (promo != null && promo.Amount > txtAmount)
					{
						valid = false;
						this.errors.SetError(this.comboNorleTraPromos, "Minimum Order Amount: $" + promo.Amount.ToString("0"));
					}
				}
				else
				{
					valid = false;
					this.errors.SetError(this.comboNorleTraPromos, "Promo code required");
				}
			}
			return valid;
		}

		/// <summary>
		/// Passes the last four characters of the number box to the lookup through the Last4Digits
		/// parameter. A result whose ACCTTYPE is not "1" is rejected: Retry posts another lookup,
		/// and Cancel returns focus to Swipe. An accepted token goes through SetToken, and its
		/// account type sets _cardType the same way the Shown handler does.
		/// </summary>
		private void btnTokenLookup_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtCCNumber.Text) && this.txtCCNumber.Text.Length >= 4)
				QuataTra.Parameters.Last4Digits = this.txtCCNumber.Text.Substring(txtCCNumber.Text.Length - 4);
			SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.TokenLookup);
			TokenLookupDlg dlg = new TokenLookupDlg(ref result, true);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{

				string token = result["USERPROFILEID"];
				string payType = result["ACCTTYPE"];
				this.txtCCName.Text = result.AccountHolder;
				if (payType != "1") //1 is card
				{
					if (MessageBox.Show("The token you chose, " + token + ", is not a credit card account.",
										this.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
					{
						this.btnTokenLookup.BeginInvoke(new EventHandler(btnTokenLookup_Click));
						return;
					}
					else
					{
						this.btnSwipe.Focus();
						return;
					}
				}
				this.SetToken(result["USERPROFILEID"], result.AccountNumberLast4);

				if (!string.IsNullOrEmpty(result.AccountType))
				{
					if (IxtaNia.FleetCardTypes.IsValidType(result.AccountType))
						this._cardType = "Fleet Card";
					else
						this._cardType = result.AccountType;
					this.CCTypeChanged();
				}
				this.btnProcess.Focus();
			}
		}

		private void btnTokenClear_Click(object sender, EventArgs e)
		{
			// Leaves token mode. The card fields filled by SetToken or the lookup keep their
			// contents.
			this._useToken = false;
			this.SuspendLayout();
			this.txtToken.Clear();
			this.tableToken.Hide();
			this.flowTokenLookup.Show();
			this.ResumeLayout();
		}

		private void chkEBTReturn_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking the box also clears the selected return type and resets the group
			// caption.
			cmbEBTReturnType.Enabled = (chkEBTReturn.Checked ? true : false);
			if (chkEBTReturn.Checked) {
				this.grpCC.Text = "EBT Card";
			} else {
				cmbEBTReturnType.SelectedIndex = -1;
				this.grpCC.Text = "Credit/Debit Card";
			}
		}
		#endregion

		#region Transaction Look Up Button
		/// <summary>
		/// Uses the global parameters to talk to ReportDateSearch. It sets OutputIDs and the REFUND
		/// action, seeds Amount from the box, and reads OrderID, TransID and Amount back
		/// afterwards. The IDs are copied only when both come back, then the flags and IDs are
		/// reset to empty.
		/// </summary>
		private void btnTransLookup_Click(object sender, EventArgs e)
		{
			QuataTra.Parameters.OutputIDs = true;
			QuataTra.Parameters.ReportActionType = "REFUND";

			decimal amount;
			if (!String.IsNullOrEmpty(this.txtAmount.Text) && decimal.TryParse(this.txtAmount.Text, out amount))
				QuataTra.Parameters.Amount = amount;

			ReportDateSearch soapDlg = new ReportDateSearch();
			if (soapDlg.ShowDialog(this) == DialogResult.Retry)
			{
				this.DialogResult = DialogResult.None;	// put sale dlg back into play
			}

			if (!String.IsNullOrEmpty(QuataTra.Parameters.OrderID) && !String.IsNullOrEmpty(QuataTra.Parameters.TransID))
				if (!String.IsNullOrEmpty(QuataTra.Parameters.Amount.ToString()))
				{
					this.txtOrderID.Text = QuataTra.Parameters.OrderID;
					this.txtTransID.Text = QuataTra.Parameters.TransID;
					this.txtAmount.Text = QuataTra.Parameters.Amount.ToString("0.00");
				}

			QuataTra.Parameters.OutputIDs = false;
			QuataTra.Parameters.ReportActionType = "";
			QuataTra.Parameters.OrderID = "";
			QuataTra.Parameters.TransID = "";

			// Amount is not reset, so the Process caption shows the looked-up or typed amount.
			this.SetProcessButtonAmount(QuataTra.Parameters.Amount);
		}
		#endregion

		/// <summary>
		/// This will process both the bitmap file and the signature file
		/// </summary>
		private void UpdateImageFile()
		{
			// A file whose name already contains "_anno" is skipped. Otherwise the name returned
			// by ImageHelper.AnnotateImage replaces the stored one.
			if (!string.IsNullOrEmpty(this._swipeResult.SigBmpFile) && !this._swipeResult.SigBmpFile.Contains("_anno")) //only do this once
				this._swipeResult.SigBmpFile = ImageHelper.AnnotateImage(this._swipeResult.SigBmpFile);
			if (!string.IsNullOrEmpty(this._swipeResult.SigTiffFile) && !this._swipeResult.SigTiffFile.Contains("_anno")) //only do this once
				this._swipeResult.SigTiffFile = ImageHelper.AnnotateImage(this._swipeResult.SigTiffFile);
		}

		private void btnPhoneAuth_Click(object sender, EventArgs e)
		{
			// Only a SignatureControl panel can take a phone signature image; for any other panel
			// the click does nothing.
			if (this._signaturePadMgr.SignaturePadPanel as SignatureControl != null)
				((SignatureControl)this._signaturePadMgr.SignaturePadPanel).SetPhoneSignatureImage();
		}

		#region Designer
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's components, including the error provider, before the base
			// form.
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a 226-pixel transaction column beside a card column that stacks the
		/// card, account-on-file and signature groups, the last two starting hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutButtons = new System.Windows.Forms.TableLayoutPanel();
			this.btnProcess = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblTransID = new System.Windows.Forms.Label();
			this.lblOrderID = new System.Windows.Forms.Label();
			this.txtTransID = new System.Windows.Forms.TextBox();
			this.txtOrderID = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.errors = new System.Windows.Forms.ErrorProvider(this.components);
			this.layoutForm = new System.Windows.Forms.TableLayoutPanel();
			this.lblVersion = new System.Windows.Forms.Label();
			this.grpTrans = new System.Windows.Forms.GroupBox();
			this.tableTrans = new System.Windows.Forms.TableLayoutPanel();
			this.tableStandaloneCredit = new System.Windows.Forms.TableLayoutPanel();
			this.txtCreditAmount = new System.Windows.Forms.TextBox();
			this.lblCreditAmount = new System.Windows.Forms.Label();
			this.lblMerchantOrderNumber = new System.Windows.Forms.Label();
			this.txtMerchantOrderNumber = new System.Windows.Forms.TextBox();
			this.lblEBTReturnType = new System.Windows.Forms.Label();
			this.chkEBTReturn = new System.Windows.Forms.CheckBox();
			this.cmbEBTReturnType = new System.Windows.Forms.ComboBox();
			this.radioStandaloneCredit = new System.Windows.Forms.RadioButton();
			this.radioReturn = new System.Windows.Forms.RadioButton();
			this.tableReturn = new System.Windows.Forms.TableLayoutPanel();
			this.lblSwipeDebit = new System.Windows.Forms.Label();
			this.tbBtnTranLookup = new System.Windows.Forms.TableLayoutPanel();
			this.btnTransLookup = new System.Windows.Forms.Button();
			this.tbBtnSwipe = new System.Windows.Forms.TableLayoutPanel();
			this.btnSwipeDebit = new System.Windows.Forms.Button();
			this.panelRight = new System.Windows.Forms.FlowLayoutPanel();
			this.grpCC = new System.Windows.Forms.GroupBox();
			this.tableCC = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutExp = new System.Windows.Forms.FlowLayoutPanel();
			this.cmbExpMo = new MaskedComboBox();
			this.cmbExpYr = new MaskedComboBox();
			this.btnSwipe = new System.Windows.Forms.Button();
			this.lblCCName = new System.Windows.Forms.Label();
			this.txtCCName = new System.Windows.Forms.TextBox();
			this.lblCCNumber = new System.Windows.Forms.Label();
			this.lblCCExp = new System.Windows.Forms.Label();
			this.comboNorleTraPromos = new System.Windows.Forms.ComboBox();
			this.lblNorleTraPromos = new System.Windows.Forms.Label();
			this.flowCCNumber = new System.Windows.Forms.FlowLayoutPanel();
			this.txtCCNumber = new System.Windows.Forms.TextBox();
			this.txtCCMask = new System.Windows.Forms.TextBox();
			this.grpTokenization = new System.Windows.Forms.GroupBox();
			this.tableTokenization = new System.Windows.Forms.TableLayoutPanel();
			this.flowTokenLookup = new System.Windows.Forms.FlowLayoutPanel();
			this.lblTokenize = new System.Windows.Forms.Label();
			this.btnTokenLookup = new System.Windows.Forms.Button();
			this.tableToken = new System.Windows.Forms.TableLayoutPanel();
			this.lblToken = new System.Windows.Forms.Label();
			this.txtToken = new SensitiveTextBox();
			this.btnTokenClear = new System.Windows.Forms.Button();
			this.grpSig = new System.Windows.Forms.GroupBox();
			this.tableSigs = new System.Windows.Forms.TableLayoutPanel();
			this.tableSig = new System.Windows.Forms.TableLayoutPanel();
			this.panelSigImg = new System.Windows.Forms.Panel();
			this.panelSigBtns = new System.Windows.Forms.FlowLayoutPanel();
			this.btnClearSig = new System.Windows.Forms.Button();
			this.btnRequestSig = new System.Windows.Forms.Button();
			this.btnPhoneAuth = new System.Windows.Forms.Button();
			this.pictSig = new System.Windows.Forms.PictureBox();
			this.layoutButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
			this.layoutForm.SuspendLayout();
			this.grpTrans.SuspendLayout();
			this.tableTrans.SuspendLayout();
			this.tableStandaloneCredit.SuspendLayout();
			this.tableReturn.SuspendLayout();
			this.tbBtnTranLookup.SuspendLayout();
			this.tbBtnSwipe.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.grpCC.SuspendLayout();
			this.tableCC.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutExp.SuspendLayout();
			this.flowCCNumber.SuspendLayout();
			this.grpTokenization.SuspendLayout();
			this.tableTokenization.SuspendLayout();
			this.flowTokenLookup.SuspendLayout();
			this.tableToken.SuspendLayout();
			this.grpSig.SuspendLayout();
			this.tableSigs.SuspendLayout();
			this.tableSig.SuspendLayout();
			this.panelSigBtns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictSig)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutButtons
			// 
			this.layoutButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.layoutButtons.AutoSize = true;
			this.layoutButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.layoutButtons.ColumnCount = 2;
			this.layoutForm.SetColumnSpan(this.layoutButtons, 2);
			this.layoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layoutButtons.Controls.Add(this.btnProcess, 0, 0);
			this.layoutButtons.Controls.Add(this.btnCancel, 1, 0);
			this.layoutButtons.Location = new System.Drawing.Point(381, 463);
			this.layoutButtons.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.layoutButtons.Name = "layoutButtons";
			this.layoutButtons.RowCount = 1;
			this.layoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.layoutButtons.Size = new System.Drawing.Size(146, 29);
			this.layoutButtons.TabIndex = 2;
			// 
			// btnProcess
			// 
			this.btnProcess.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnProcess.AutoSize = true;
			this.btnProcess.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnProcess.Location = new System.Drawing.Point(3, 3);
			this.btnProcess.MinimumSize = new System.Drawing.Size(67, 22);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(67, 23);
			this.btnProcess.TabIndex = 0;
			this.btnProcess.Text = "Process";
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(76, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(67, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// lblTransID
			// 
			this.lblTransID.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTransID.AutoSize = true;
			this.lblTransID.Location = new System.Drawing.Point(7, 58);
			this.lblTransID.Name = "lblTransID";
			this.lblTransID.Size = new System.Drawing.Size(80, 13);
			this.lblTransID.TabIndex = 4;
			this.lblTransID.Text = "&Transaction ID:";
			// 
			// lblOrderID
			// 
			this.lblOrderID.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOrderID.AutoSize = true;
			this.lblOrderID.Location = new System.Drawing.Point(37, 32);
			this.lblOrderID.Name = "lblOrderID";
			this.lblOrderID.Size = new System.Drawing.Size(50, 13);
			this.lblOrderID.TabIndex = 2;
			this.lblOrderID.Text = "&Order ID:";
			// 
			// txtTransID
			// 
			this.txtTransID.Location = new System.Drawing.Point(93, 55);
			this.txtTransID.MaxLength = 128;
			this.txtTransID.Name = "txtTransID";
			this.txtTransID.Size = new System.Drawing.Size(100, 20);
			this.txtTransID.TabIndex = 2;
			// 
			// txtOrderID
			// 
			this.txtOrderID.Location = new System.Drawing.Point(93, 29);
			this.txtOrderID.MaxLength = 128;
			this.txtOrderID.Name = "txtOrderID";
			this.txtOrderID.Size = new System.Drawing.Size(100, 20);
			this.txtOrderID.TabIndex = 1;
			// 
			// lblAmount
			// 
			this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAmount.AutoSize = true;
			this.lblAmount.Location = new System.Drawing.Point(41, 6);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(46, 13);
			this.lblAmount.TabIndex = 0;
			this.lblAmount.Text = "&Amount:";
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(93, 3);
			this.txtAmount.MaxLength = 32;
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(100, 20);
			this.txtAmount.TabIndex = 0;
			// 
			// errors
			// 
			this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			// 
			// layoutForm
			// 
			this.layoutForm.AutoSize = true;
			this.layoutForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.layoutForm.ColumnCount = 2;
			this.layoutForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 226F));
			this.layoutForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutForm.Controls.Add(this.lblVersion, 0, 2);
			this.layoutForm.Controls.Add(this.grpTrans, 0, 0);
			this.layoutForm.Controls.Add(this.layoutButtons, 0, 1);
			this.layoutForm.Controls.Add(this.panelRight, 1, 0);
			this.layoutForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutForm.Location = new System.Drawing.Point(0, 0);
			this.layoutForm.Name = "layoutForm";
			this.layoutForm.RowCount = 3;
			this.layoutForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layoutForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.layoutForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.layoutForm.Size = new System.Drawing.Size(528, 511);
			this.layoutForm.TabIndex = 0;
			// 
			// lblVersion
			// 
			this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblVersion.AutoSize = true;
			this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblVersion.Location = new System.Drawing.Point(3, 495);
			this.lblVersion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(51, 13);
			this.lblVersion.TabIndex = 103;
			this.lblVersion.Text = "#.#.##.#";
			// 
			// grpTrans
			// 
			this.grpTrans.AutoSize = true;
			this.grpTrans.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpTrans.Controls.Add(this.tableTrans);
			this.grpTrans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpTrans.Location = new System.Drawing.Point(3, 3);
			this.grpTrans.MinimumSize = new System.Drawing.Size(0, 99);
			this.grpTrans.Name = "grpTrans";
			this.grpTrans.Size = new System.Drawing.Size(220, 454);
			this.grpTrans.TabIndex = 0;
			this.grpTrans.TabStop = false;
			this.grpTrans.Text = "Transaction";
			// 
			// tableTrans
			// 
			this.tableTrans.AutoSize = true;
			this.tableTrans.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableTrans.ColumnCount = 1;
			this.tableTrans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableTrans.Controls.Add(this.tableStandaloneCredit, 0, 3);
			this.tableTrans.Controls.Add(this.radioStandaloneCredit, 0, 2);
			this.tableTrans.Controls.Add(this.radioReturn, 0, 0);
			this.tableTrans.Controls.Add(this.tableReturn, 0, 1);
			this.tableTrans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableTrans.Location = new System.Drawing.Point(3, 16);
			this.tableTrans.MinimumSize = new System.Drawing.Size(214, 247);
			this.tableTrans.Name = "tableTrans";
			this.tableTrans.RowCount = 4;
			this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableTrans.Size = new System.Drawing.Size(214, 435);
			this.tableTrans.TabIndex = 0;
			// 
			// tableStandaloneCredit
			// 
			this.tableStandaloneCredit.AutoSize = true;
			this.tableStandaloneCredit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableStandaloneCredit.ColumnCount = 2;
			this.tableStandaloneCredit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.tableStandaloneCredit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableStandaloneCredit.Controls.Add(this.txtCreditAmount, 1, 0);
			this.tableStandaloneCredit.Controls.Add(this.lblCreditAmount, 0, 0);
			this.tableStandaloneCredit.Controls.Add(this.lblMerchantOrderNumber, 0, 1);
			this.tableStandaloneCredit.Controls.Add(this.txtMerchantOrderNumber, 1, 1);
			this.tableStandaloneCredit.Controls.Add(this.lblEBTReturnType, 0, 3);
			this.tableStandaloneCredit.Controls.Add(this.chkEBTReturn, 1, 2);
			this.tableStandaloneCredit.Controls.Add(this.cmbEBTReturnType, 1, 3);
			this.tableStandaloneCredit.Location = new System.Drawing.Point(3, 208);
			this.tableStandaloneCredit.MinimumSize = new System.Drawing.Size(208, 0);
			this.tableStandaloneCredit.Name = "tableStandaloneCredit";
			this.tableStandaloneCredit.RowCount = 4;
			this.tableStandaloneCredit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableStandaloneCredit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableStandaloneCredit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableStandaloneCredit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableStandaloneCredit.Size = new System.Drawing.Size(208, 102);
			this.tableStandaloneCredit.TabIndex = 3;
			// 
			// txtCreditAmount
			// 
			this.txtCreditAmount.Location = new System.Drawing.Point(91, 3);
			this.txtCreditAmount.MaxLength = 32;
			this.txtCreditAmount.Name = "txtCreditAmount";
			this.txtCreditAmount.Size = new System.Drawing.Size(100, 20);
			this.txtCreditAmount.TabIndex = 1;
			// 
			// lblCreditAmount
			// 
			this.lblCreditAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCreditAmount.AutoSize = true;
			this.lblCreditAmount.Location = new System.Drawing.Point(39, 6);
			this.lblCreditAmount.Name = "lblCreditAmount";
			this.lblCreditAmount.Size = new System.Drawing.Size(46, 13);
			this.lblCreditAmount.TabIndex = 0;
			this.lblCreditAmount.Text = "&Amount:";
			// 
			// lblMerchantOrderNumber
			// 
			this.lblMerchantOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblMerchantOrderNumber.AutoSize = true;
			this.lblMerchantOrderNumber.Location = new System.Drawing.Point(9, 32);
			this.lblMerchantOrderNumber.Name = "lblMerchantOrderNumber";
			this.lblMerchantOrderNumber.Size = new System.Drawing.Size(76, 13);
			this.lblMerchantOrderNumber.TabIndex = 2;
			this.lblMerchantOrderNumber.Text = "Order &Number:";
			// 
			// txtMerchantOrderNumber
			// 
			this.txtMerchantOrderNumber.Location = new System.Drawing.Point(91, 29);
			this.txtMerchantOrderNumber.Name = "txtMerchantOrderNumber";
			this.txtMerchantOrderNumber.Size = new System.Drawing.Size(101, 20);
			this.txtMerchantOrderNumber.TabIndex = 3;
			// 
			// lblEBTReturnType
			// 
			this.lblEBTReturnType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblEBTReturnType.AutoSize = true;
			this.lblEBTReturnType.Location = new System.Drawing.Point(19, 82);
			this.lblEBTReturnType.Name = "lblEBTReturnType";
			this.lblEBTReturnType.Size = new System.Drawing.Size(66, 13);
			this.lblEBTReturnType.TabIndex = 2;
			this.lblEBTReturnType.Text = "&EBT Refund";
			this.lblEBTReturnType.Visible = false;
			// 
			// chkEBTReturn
			// 
			this.chkEBTReturn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkEBTReturn.Location = new System.Drawing.Point(91, 55);
			this.chkEBTReturn.Name = "chkEBTReturn";
			this.chkEBTReturn.Size = new System.Drawing.Size(84, 17);
			this.chkEBTReturn.TabIndex = 4;
			this.chkEBTReturn.Text = "EBT Return";
			this.chkEBTReturn.UseVisualStyleBackColor = true;
			this.chkEBTReturn.Visible = false;
			this.chkEBTReturn.CheckedChanged += new System.EventHandler(this.chkEBTReturn_CheckedChanged);
			// 
			// cmbEBTReturnType
			// 
			this.cmbEBTReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEBTReturnType.Items.AddRange(new object[] {
			"Food Stamp",
			"Cash Benefit"});
			this.cmbEBTReturnType.Location = new System.Drawing.Point(91, 78);
			this.cmbEBTReturnType.Name = "cmbEBTReturnType";
			this.cmbEBTReturnType.Size = new System.Drawing.Size(101, 21);
			this.cmbEBTReturnType.TabIndex = 5;
			this.cmbEBTReturnType.Visible = false;
			// 
			// radioStandaloneCredit
			// 
			this.radioStandaloneCredit.AutoSize = true;
			this.radioStandaloneCredit.Location = new System.Drawing.Point(3, 185);
			this.radioStandaloneCredit.Name = "radioStandaloneCredit";
			this.radioStandaloneCredit.Size = new System.Drawing.Size(150, 17);
			this.radioStandaloneCredit.TabIndex = 2;
			this.radioStandaloneCredit.Text = "Issue a stand-alone refund";
			this.radioStandaloneCredit.UseVisualStyleBackColor = true;
			// 
			// radioReturn
			// 
			this.radioReturn.AutoSize = true;
			this.radioReturn.Location = new System.Drawing.Point(3, 3);
			this.radioReturn.Name = "radioReturn";
			this.radioReturn.Size = new System.Drawing.Size(168, 17);
			this.radioReturn.TabIndex = 0;
			this.radioReturn.Text = "Refund an existing transaction";
			this.radioReturn.UseVisualStyleBackColor = true;
			// 
			// tableReturn
			// 
			this.tableReturn.AutoSize = true;
			this.tableReturn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableReturn.ColumnCount = 2;
			this.tableReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableReturn.Controls.Add(this.lblAmount, 0, 0);
			this.tableReturn.Controls.Add(this.txtAmount, 1, 0);
			this.tableReturn.Controls.Add(this.lblTransID, 0, 2);
			this.tableReturn.Controls.Add(this.txtOrderID, 1, 1);
			this.tableReturn.Controls.Add(this.txtTransID, 1, 2);
			this.tableReturn.Controls.Add(this.lblOrderID, 0, 1);
			this.tableReturn.Controls.Add(this.lblSwipeDebit, 0, 4);
			this.tableReturn.Controls.Add(this.tbBtnTranLookup, 1, 3);
			this.tableReturn.Controls.Add(this.tbBtnSwipe, 1, 5);
			this.tableReturn.Location = new System.Drawing.Point(3, 26);
			this.tableReturn.MinimumSize = new System.Drawing.Size(208, 0);
			this.tableReturn.Name = "tableReturn";
			this.tableReturn.RowCount = 6;
			this.tableReturn.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableReturn.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableReturn.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableReturn.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableReturn.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableReturn.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableReturn.Size = new System.Drawing.Size(208, 153);
			this.tableReturn.TabIndex = 1;
			// 
			// lblSwipeDebit
			// 
			this.lblSwipeDebit.AutoSize = true;
			this.tableReturn.SetColumnSpan(this.lblSwipeDebit, 2);
			this.lblSwipeDebit.Location = new System.Drawing.Point(3, 104);
			this.lblSwipeDebit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblSwipeDebit.Name = "lblSwipeDebit";
			this.lblSwipeDebit.Size = new System.Drawing.Size(197, 26);
			this.lblSwipeDebit.TabIndex = 6;
			this.lblSwipeDebit.Text = "Refunding a debit card requires a swipe of the original debit card.";
			// 
			// tbBtnTranLookup
			// 
			this.tbBtnTranLookup.ColumnCount = 1;
			this.tbBtnTranLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tbBtnTranLookup.Controls.Add(this.btnTransLookup, 0, 0);
			this.tbBtnTranLookup.Location = new System.Drawing.Point(90, 78);
			this.tbBtnTranLookup.Margin = new System.Windows.Forms.Padding(0);
			this.tbBtnTranLookup.Name = "tbBtnTranLookup";
			this.tbBtnTranLookup.RowCount = 1;
			this.tbBtnTranLookup.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tbBtnTranLookup.Size = new System.Drawing.Size(105, 23);
			this.tbBtnTranLookup.TabIndex = 9;
			this.tbBtnTranLookup.Visible = false;
			// 
			// btnTransLookup
			// 
			this.btnTransLookup.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnTransLookup.Location = new System.Drawing.Point(30, 0);
			this.btnTransLookup.Margin = new System.Windows.Forms.Padding(0);
			this.btnTransLookup.Name = "btnTransLookup";
			this.btnTransLookup.Size = new System.Drawing.Size(75, 23);
			this.btnTransLookup.TabIndex = 0;
			this.btnTransLookup.Text = "&Lookup";
			this.btnTransLookup.UseVisualStyleBackColor = true;
			this.btnTransLookup.Click += new System.EventHandler(this.btnTransLookup_Click);
			// 
			// tbBtnSwipe
			// 
			this.tbBtnSwipe.ColumnCount = 1;
			this.tbBtnSwipe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tbBtnSwipe.Controls.Add(this.btnSwipeDebit, 0, 0);
			this.tbBtnSwipe.Location = new System.Drawing.Point(90, 130);
			this.tbBtnSwipe.Margin = new System.Windows.Forms.Padding(0);
			this.tbBtnSwipe.Name = "tbBtnSwipe";
			this.tbBtnSwipe.RowCount = 1;
			this.tbBtnSwipe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tbBtnSwipe.Size = new System.Drawing.Size(105, 23);
			this.tbBtnSwipe.TabIndex = 10;
			// 
			// btnSwipeDebit
			// 
			this.btnSwipeDebit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnSwipeDebit.Location = new System.Drawing.Point(30, 0);
			this.btnSwipeDebit.Margin = new System.Windows.Forms.Padding(0);
			this.btnSwipeDebit.Name = "btnSwipeDebit";
			this.btnSwipeDebit.Size = new System.Drawing.Size(75, 23);
			this.btnSwipeDebit.TabIndex = 0;
			this.btnSwipeDebit.Text = "&Swipe...";
			this.btnSwipeDebit.UseVisualStyleBackColor = true;
			this.btnSwipeDebit.Click += new System.EventHandler(this.btnSwipeDebit_Click);
			// 
			// panelRight
			// 
			this.panelRight.AutoSize = true;
			this.panelRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelRight.Controls.Add(this.grpCC);
			this.panelRight.Controls.Add(this.grpTokenization);
			this.panelRight.Controls.Add(this.grpSig);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelRight.Location = new System.Drawing.Point(229, 0);
			this.panelRight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(298, 457);
			this.panelRight.TabIndex = 1;
			this.panelRight.WrapContents = false;
			// 
			// grpCC
			// 
			this.grpCC.Controls.Add(this.tableCC);
			this.grpCC.Location = new System.Drawing.Point(3, 3);
			this.grpCC.Name = "grpCC";
			this.grpCC.Size = new System.Drawing.Size(290, 125);
			this.grpCC.TabIndex = 1;
			this.grpCC.TabStop = false;
			this.grpCC.Text = "Credit Card";
			// 
			// tableCC
			// 
			this.tableCC.AutoSize = true;
			this.tableCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableCC.ColumnCount = 2;
			this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableCC.Controls.Add(this.tableLayoutPanel1, 1, 3);
			this.tableCC.Controls.Add(this.lblCCName, 0, 0);
			this.tableCC.Controls.Add(this.txtCCName, 1, 0);
			this.tableCC.Controls.Add(this.lblCCNumber, 0, 1);
			this.tableCC.Controls.Add(this.lblCCExp, 0, 3);
			this.tableCC.Controls.Add(this.comboNorleTraPromos, 1, 2);
			this.tableCC.Controls.Add(this.lblNorleTraPromos, 0, 2);
			this.tableCC.Controls.Add(this.flowCCNumber, 1, 1);
			this.tableCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableCC.Location = new System.Drawing.Point(3, 16);
			this.tableCC.Margin = new System.Windows.Forms.Padding(0);
			this.tableCC.MinimumSize = new System.Drawing.Size(276, 0);
			this.tableCC.Name = "tableCC";
			this.tableCC.RowCount = 4;
			this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCC.Size = new System.Drawing.Size(284, 107);
			this.tableCC.TabIndex = 1;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutExp, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnSwipe, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(70, 79);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(199, 28);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// flowLayoutExp
			// 
			this.flowLayoutExp.Controls.Add(this.cmbExpMo);
			this.flowLayoutExp.Controls.Add(this.cmbExpYr);
			this.flowLayoutExp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutExp.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutExp.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutExp.Name = "flowLayoutExp";
			this.flowLayoutExp.Size = new System.Drawing.Size(118, 29);
			this.flowLayoutExp.TabIndex = 0;
			// 
			// cmbExpMo
			// 
			this.cmbExpMo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExpMo.FormattingEnabled = true;
			this.cmbExpMo.Items.AddRange(new object[] {
			"01",
			"02",
			"03",
			"04",
			"05",
			"06",
			"07",
			"08",
			"09",
			"10",
			"11",
			"12"});
			this.cmbExpMo.Location = new System.Drawing.Point(3, 3);
			this.cmbExpMo.Name = "cmbExpMo";
			this.cmbExpMo.Size = new System.Drawing.Size(43, 21);
			this.cmbExpMo.TabIndex = 0;
			// 
			// cmbExpYr
			// 
			this.cmbExpYr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExpYr.FormattingEnabled = true;
			this.cmbExpYr.Location = new System.Drawing.Point(52, 3);
			this.cmbExpYr.Name = "cmbExpYr";
			this.cmbExpYr.Size = new System.Drawing.Size(51, 21);
			this.cmbExpYr.TabIndex = 1;
			// 
			// btnSwipe
			// 
			this.btnSwipe.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnSwipe.Location = new System.Drawing.Point(121, 3);
			this.btnSwipe.Name = "btnSwipe";
			this.btnSwipe.Size = new System.Drawing.Size(75, 23);
			this.btnSwipe.TabIndex = 1;
			this.btnSwipe.Text = "&Swipe...";
			this.btnSwipe.UseVisualStyleBackColor = true;
			this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
			// 
			// lblCCName
			// 
			this.lblCCName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCCName.AutoSize = true;
			this.lblCCName.Location = new System.Drawing.Point(29, 6);
			this.lblCCName.Name = "lblCCName";
			this.lblCCName.Size = new System.Drawing.Size(38, 13);
			this.lblCCName.TabIndex = 0;
			this.lblCCName.Text = "Na&me:";
			// 
			// txtCCName
			// 
			this.txtCCName.BackColor = System.Drawing.SystemColors.Window;
			this.txtCCName.Location = new System.Drawing.Point(73, 3);
			this.txtCCName.MaxLength = 64;
			this.txtCCName.Name = "txtCCName";
			this.txtCCName.Size = new System.Drawing.Size(193, 20);
			this.txtCCName.TabIndex = 1;
			// 
			// lblCCNumber
			// 
			this.lblCCNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCCNumber.AutoSize = true;
			this.lblCCNumber.Location = new System.Drawing.Point(20, 32);
			this.lblCCNumber.Name = "lblCCNumber";
			this.lblCCNumber.Size = new System.Drawing.Size(47, 13);
			this.lblCCNumber.TabIndex = 2;
			this.lblCCNumber.Text = "N&umber:";
			// 
			// lblCCExp
			// 
			this.lblCCExp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCCExp.AutoSize = true;
			this.lblCCExp.Location = new System.Drawing.Point(11, 86);
			this.lblCCExp.Name = "lblCCExp";
			this.lblCCExp.Size = new System.Drawing.Size(56, 13);
			this.lblCCExp.TabIndex = 6;
			this.lblCCExp.Text = "E&xpiration:";
			// 
			// comboNorleTraPromos
			// 
			this.comboNorleTraPromos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboNorleTraPromos.FormattingEnabled = true;
			this.comboNorleTraPromos.Location = new System.Drawing.Point(73, 55);
			this.comboNorleTraPromos.Name = "comboNorleTraPromos";
			this.comboNorleTraPromos.Size = new System.Drawing.Size(193, 21);
			this.comboNorleTraPromos.TabIndex = 5;
			this.comboNorleTraPromos.Visible = false;
			// 
			// lblNorleTraPromos
			// 
			this.lblNorleTraPromos.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblNorleTraPromos.AutoSize = true;
			this.lblNorleTraPromos.Location = new System.Drawing.Point(27, 59);
			this.lblNorleTraPromos.Name = "lblNorleTraPromos";
			this.lblNorleTraPromos.Size = new System.Drawing.Size(40, 13);
			this.lblNorleTraPromos.TabIndex = 4;
			this.lblNorleTraPromos.Text = "Promo:";
			this.lblNorleTraPromos.Visible = false;
			// 
			// flowCCNumber
			// 
			this.flowCCNumber.Controls.Add(this.txtCCNumber);
			this.flowCCNumber.Controls.Add(this.txtCCMask);
			this.flowCCNumber.Location = new System.Drawing.Point(70, 26);
			this.flowCCNumber.Margin = new System.Windows.Forms.Padding(0);
			this.flowCCNumber.Name = "flowCCNumber";
			this.flowCCNumber.Size = new System.Drawing.Size(197, 26);
			this.flowCCNumber.TabIndex = 3;
			this.flowCCNumber.WrapContents = false;
			// 
			// txtCCNumber
			// 
			this.txtCCNumber.BackColor = System.Drawing.SystemColors.Window;
			this.txtCCNumber.Location = new System.Drawing.Point(3, 3);
			this.txtCCNumber.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.txtCCNumber.MaxLength = 20;
			this.txtCCNumber.Name = "txtCCNumber";
			this.txtCCNumber.Size = new System.Drawing.Size(193, 20);
			this.txtCCNumber.TabIndex = 3;
			// 
			// txtCCMask
			// 
			this.txtCCMask.Location = new System.Drawing.Point(199, 3);
			this.txtCCMask.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.txtCCMask.Name = "txtCCMask";
			this.txtCCMask.Size = new System.Drawing.Size(190, 20);
			this.txtCCMask.TabIndex = 6;
			this.txtCCMask.Visible = false;
			// 
			// grpTokenization
			// 
			this.grpTokenization.AutoSize = true;
			this.grpTokenization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpTokenization.Controls.Add(this.tableTokenization);
			this.grpTokenization.Location = new System.Drawing.Point(3, 134);
			this.grpTokenization.MaximumSize = new System.Drawing.Size(290, 100);
			this.grpTokenization.MinimumSize = new System.Drawing.Size(290, 0);
			this.grpTokenization.Name = "grpTokenization";
			this.grpTokenization.Size = new System.Drawing.Size(290, 83);
			this.grpTokenization.TabIndex = 2;
			this.grpTokenization.TabStop = false;
			this.grpTokenization.Text = "Account on File";
			this.grpTokenization.Visible = false;
			// 
			// tableTokenization
			// 
			this.tableTokenization.AutoSize = true;
			this.tableTokenization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableTokenization.ColumnCount = 1;
			this.tableTokenization.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableTokenization.Controls.Add(this.flowTokenLookup, 0, 0);
			this.tableTokenization.Controls.Add(this.tableToken, 0, 1);
			this.tableTokenization.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableTokenization.Location = new System.Drawing.Point(3, 16);
			this.tableTokenization.Name = "tableTokenization";
			this.tableTokenization.RowCount = 2;
			this.tableTokenization.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableTokenization.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableTokenization.Size = new System.Drawing.Size(284, 64);
			this.tableTokenization.TabIndex = 5;
			// 
			// flowTokenLookup
			// 
			this.flowTokenLookup.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.flowTokenLookup.Controls.Add(this.lblTokenize);
			this.flowTokenLookup.Controls.Add(this.btnTokenLookup);
			this.flowTokenLookup.Location = new System.Drawing.Point(48, 3);
			this.flowTokenLookup.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.flowTokenLookup.Name = "flowTokenLookup";
			this.flowTokenLookup.Size = new System.Drawing.Size(196, 29);
			this.flowTokenLookup.TabIndex = 1;
			this.flowTokenLookup.WrapContents = false;
			// 
			// lblTokenize
			// 
			this.lblTokenize.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTokenize.AutoSize = true;
			this.lblTokenize.Location = new System.Drawing.Point(3, 8);
			this.lblTokenize.Margin = new System.Windows.Forms.Padding(3);
			this.lblTokenize.Name = "lblTokenize";
			this.lblTokenize.Size = new System.Drawing.Size(105, 13);
			this.lblTokenize.TabIndex = 0;
			this.lblTokenize.Text = "Use account on file?";
			// 
			// btnTokenLookup
			// 
			this.btnTokenLookup.Location = new System.Drawing.Point(114, 3);
			this.btnTokenLookup.Name = "btnTokenLookup";
			this.btnTokenLookup.Size = new System.Drawing.Size(75, 23);
			this.btnTokenLookup.TabIndex = 2;
			this.btnTokenLookup.Text = "Lookup";
			this.btnTokenLookup.UseVisualStyleBackColor = true;
			this.btnTokenLookup.Click += new System.EventHandler(this.btnTokenLookup_Click);
			// 
			// tableToken
			// 
			this.tableToken.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.tableToken.ColumnCount = 3;
			this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
			this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
			this.tableToken.Controls.Add(this.lblToken, 0, 0);
			this.tableToken.Controls.Add(this.txtToken, 1, 0);
			this.tableToken.Controls.Add(this.btnTokenClear, 2, 0);
			this.tableToken.Location = new System.Drawing.Point(12, 35);
			this.tableToken.Margin = new System.Windows.Forms.Padding(0);
			this.tableToken.Name = "tableToken";
			this.tableToken.RowCount = 1;
			this.tableToken.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableToken.Size = new System.Drawing.Size(259, 29);
			this.tableToken.TabIndex = 1;
			this.tableToken.Visible = false;
			// 
			// lblToken
			// 
			this.lblToken.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblToken.AutoSize = true;
			this.lblToken.Location = new System.Drawing.Point(3, 10);
			this.lblToken.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
			this.lblToken.Name = "lblToken";
			this.lblToken.Size = new System.Drawing.Size(50, 13);
			this.lblToken.TabIndex = 0;
			this.lblToken.Text = "Account:";
			// 
			// txtToken
			// 
			this.txtToken.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtToken.LengthDataShown = 4;
			this.txtToken.Location = new System.Drawing.Point(60, 4);
			this.txtToken.Margin = new System.Windows.Forms.Padding(4);
			this.txtToken.Name = "txtToken";
			this.txtToken.SetTabStop = false;
			this.txtToken.Size = new System.Drawing.Size(114, 20);
			this.txtToken.TabIndex = 1;
			// 
			// btnTokenClear
			// 
			this.btnTokenClear.Location = new System.Drawing.Point(181, 3);
			this.btnTokenClear.Name = "btnTokenClear";
			this.btnTokenClear.Size = new System.Drawing.Size(75, 23);
			this.btnTokenClear.TabIndex = 2;
			this.btnTokenClear.Text = "Clear";
			this.btnTokenClear.UseVisualStyleBackColor = true;
			this.btnTokenClear.Click += new System.EventHandler(this.btnTokenClear_Click);
			// 
			// grpSig
			// 
			this.grpSig.AutoSize = true;
			this.grpSig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpSig.Controls.Add(this.tableSigs);
			this.grpSig.Location = new System.Drawing.Point(3, 223);
			this.grpSig.MinimumSize = new System.Drawing.Size(290, 138);
			this.grpSig.Name = "grpSig";
			this.grpSig.Size = new System.Drawing.Size(292, 224);
			this.grpSig.TabIndex = 3;
			this.grpSig.TabStop = false;
			this.grpSig.Text = "Signature";
			this.grpSig.Visible = false;
			// 
			// tableSigs
			// 
			this.tableSigs.AutoSize = true;
			this.tableSigs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableSigs.ColumnCount = 1;
			this.tableSigs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableSigs.Controls.Add(this.tableSig, 0, 1);
			this.tableSigs.Controls.Add(this.pictSig, 0, 0);
			this.tableSigs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableSigs.Location = new System.Drawing.Point(3, 16);
			this.tableSigs.Name = "tableSigs";
			this.tableSigs.RowCount = 2;
			this.tableSigs.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableSigs.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableSigs.Size = new System.Drawing.Size(286, 205);
			this.tableSigs.TabIndex = 1;
			// 
			// tableSig
			// 
			this.tableSig.ColumnCount = 1;
			this.tableSig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableSig.Controls.Add(this.panelSigImg, 0, 0);
			this.tableSig.Controls.Add(this.panelSigBtns, 0, 1);
			this.tableSig.Location = new System.Drawing.Point(0, 85);
			this.tableSig.Margin = new System.Windows.Forms.Padding(0);
			this.tableSig.Name = "tableSig";
			this.tableSig.RowCount = 2;
			this.tableSig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableSig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableSig.Size = new System.Drawing.Size(285, 120);
			this.tableSig.TabIndex = 0;
			this.tableSig.Visible = false;
			// 
			// panelSigImg
			// 
			this.panelSigImg.BackColor = System.Drawing.SystemColors.Window;
			this.panelSigImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSigImg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSigImg.Location = new System.Drawing.Point(3, 3);
			this.panelSigImg.MinimumSize = new System.Drawing.Size(279, 79);
			this.panelSigImg.Name = "panelSigImg";
			this.panelSigImg.Size = new System.Drawing.Size(279, 79);
			this.panelSigImg.TabIndex = 0;
			// 
			// panelSigBtns
			// 
			this.panelSigBtns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panelSigBtns.Controls.Add(this.btnClearSig);
			this.panelSigBtns.Controls.Add(this.btnRequestSig);
			this.panelSigBtns.Controls.Add(this.btnPhoneAuth);
			this.panelSigBtns.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.panelSigBtns.Location = new System.Drawing.Point(18, 89);
			this.panelSigBtns.Name = "panelSigBtns";
			this.panelSigBtns.Size = new System.Drawing.Size(264, 28);
			this.panelSigBtns.TabIndex = 1;
			this.panelSigBtns.WrapContents = false;
			// 
			// btnClearSig
			// 
			this.btnClearSig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClearSig.Location = new System.Drawing.Point(194, 3);
			this.btnClearSig.Name = "btnClearSig";
			this.btnClearSig.Size = new System.Drawing.Size(67, 23);
			this.btnClearSig.TabIndex = 1;
			this.btnClearSig.Text = "Clear";
			this.btnClearSig.UseVisualStyleBackColor = true;
			this.btnClearSig.Click += new System.EventHandler(this.btnClearSig_Click);
			// 
			// btnRequestSig
			// 
			this.btnRequestSig.Location = new System.Drawing.Point(83, 3);
			this.btnRequestSig.Name = "btnRequestSig";
			this.btnRequestSig.Size = new System.Drawing.Size(105, 23);
			this.btnRequestSig.TabIndex = 0;
			this.btnRequestSig.Text = "Request Signature";
			this.btnRequestSig.UseVisualStyleBackColor = true;
			this.btnRequestSig.Visible = false;
			this.btnRequestSig.Click += new System.EventHandler(this.btnRequestSig_Click);
			// 
			// btnPhoneAuth
			// 
			this.btnPhoneAuth.Location = new System.Drawing.Point(2, 3);
			this.btnPhoneAuth.Name = "btnPhoneAuth";
			this.btnPhoneAuth.Size = new System.Drawing.Size(75, 23);
			this.btnPhoneAuth.TabIndex = 13;
			this.btnPhoneAuth.Text = "Phone Auth";
			this.btnPhoneAuth.UseVisualStyleBackColor = true;
			this.btnPhoneAuth.Visible = false;
			this.btnPhoneAuth.Click += new System.EventHandler(this.btnPhoneAuth_Click);
			// 
			// pictSig
			// 
			this.pictSig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictSig.BackColor = System.Drawing.Color.White;
			this.pictSig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictSig.Location = new System.Drawing.Point(3, 3);
			this.pictSig.Name = "pictSig";
			this.pictSig.Size = new System.Drawing.Size(280, 79);
			this.pictSig.TabIndex = 1;
			this.pictSig.TabStop = false;
			this.pictSig.Visible = false;
			// 
			// CreditCardReturnDlg
			// 
			this.AcceptButton = this.btnProcess;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(528, 511);
			this.Controls.Add(this.layoutForm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreditCardReturnDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Credit Card Refund";
			this.layoutButtons.ResumeLayout(false);
			this.layoutButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
			this.layoutForm.ResumeLayout(false);
			this.layoutForm.PerformLayout();
			this.grpTrans.ResumeLayout(false);
			this.grpTrans.PerformLayout();
			this.tableTrans.ResumeLayout(false);
			this.tableTrans.PerformLayout();
			this.tableStandaloneCredit.ResumeLayout(false);
			this.tableStandaloneCredit.PerformLayout();
			this.tableReturn.ResumeLayout(false);
			this.tableReturn.PerformLayout();
			this.tbBtnTranLookup.ResumeLayout(false);
			this.tbBtnSwipe.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelRight.PerformLayout();
			this.grpCC.ResumeLayout(false);
			this.grpCC.PerformLayout();
			this.tableCC.ResumeLayout(false);
			this.tableCC.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.flowLayoutExp.ResumeLayout(false);
			this.flowCCNumber.ResumeLayout(false);
			this.flowCCNumber.PerformLayout();
			this.grpTokenization.ResumeLayout(false);
			this.grpTokenization.PerformLayout();
			this.tableTokenization.ResumeLayout(false);
			this.flowTokenLookup.ResumeLayout(false);
			this.flowTokenLookup.PerformLayout();
			this.tableToken.ResumeLayout(false);
			this.tableToken.PerformLayout();
			this.grpSig.ResumeLayout(false);
			this.grpSig.PerformLayout();
			this.tableSigs.ResumeLayout(false);
			this.tableSig.ResumeLayout(false);
			this.panelSigBtns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictSig)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
