namespace IxtaNia
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Diagnostics;
  using System.Drawing;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Windows.Forms;
  using System.ComponentModel;

  partial class CreditCardSaleDlg : Form
  {
    #region Declarations
    #region Constant Fields
    private const string NorleTraeConsent = "Your consent is requested to receive electronic disclosures for this single" +
      " transaction. A paper copy of the disclosures will be provided for your records." +
      "  I consent to receive electronic disclosure for this transaction only, I confirm" +
      " that I can view this disclosure, and I understand that I can withdraw this consent" +
      " by cancelling this transaction.";
    #endregion

    #region ControlDeclarations

    private System.ComponentModel.IContainer components;
    internal GroupBox grpVAC;
    internal Panel vacPanel;
    internal Label lblVoiceAuthCode;
    internal TextBox txtVoiceAuthCode;
    internal CheckBox ttVAC;
    internal GroupBox grpAddress;
    internal TextBox txtBillAddr2;
    internal TextBox txtBillZip;
    internal TextBox txtBillAddr1;
    internal Label lblBillState;
    internal TextBox txtBillCity;
    internal Label lblBillCity;
    internal GroupBox grpCC;
    internal GroupBox grpOrder;
    internal Label lblOrderAmount;
    internal TextBox txtAmount;
    internal Label lblMerchantOrderNumber;
    internal TextBox txtMerchantOrderNumber;
    internal TableLayoutPanel layoutButtons;
    internal Button btnProcess;
    internal Button btnCancel;
    internal ErrorProvider errors;
    internal TableLayoutPanel tableLayoutPanelForm;
    internal FlowLayoutPanel flowLayoutPanelLeft;
    internal FlowLayoutPanel flowLayoutPanelRight;
    internal CheckBox chkTaxExempt;
    internal Label lblCashback;
    internal TextBox txtTaxAmount;
    internal TextBox txtEmail;
    internal Label lblEmail;
    internal TextBox txtPhone;
    internal Label lblPhone;
    internal GroupBox grpTokenization;
    internal TableLayoutPanel tableCC;
    internal CheckBox chkCardPresent;
    internal TableLayoutPanel tableExpCVV;
    internal TextBox txtCVV2;
    internal Label lblCVV2;
    internal FlowLayoutPanel flowLayoutExp;
    internal Label lblCCName;
    internal TextBox txtCCName;
    internal Label lblCCNumber;
    internal TextBox txtCCNumber;
    internal Label lblCCExp;
    internal TableLayoutPanel tableOrder;
    internal Label lblTaxAmount;
    internal TextBox txtCashback;
    internal Panel panelSigImg;
    internal Button btnClearSig;
    internal TableLayoutPanel tableSig;
    internal PictureBox pictSig;
    internal Label lblTicketTerms;
    internal ComboBox cmbTicketTerms;
    internal FlowLayoutPanel flowLayoutPanel1;
    internal Button btnRequestSig;
    private TableLayoutPanel tableFCRC;
    private TextBox txtFCRC;
    private Label lblFCRC;
    private TableLayoutPanel tableFCPrompts;
    private Label lblFCOdometer;
    private TextBox txtFCOdometer;
    private Label lblFCVehicleID;
    private TextBox txtFCVehicleID;
    private Label lblFCDriverID;
    private TextBox txtFCDriverID;
    private Label lblFCDepartmentNum;
    private TextBox txtFCDepartmentNum;
    private Label lblFCJobNum;
    private TextBox txtFCJobNum;
    private Label lblFCDLNum;
    private TextBox txtFCDLNum;
    private Label lblFCMiscNumericData;
    private TextBox txtFCMiscNumericData;
    private Label lblFCIDNumber;
    private TextBox txtFCIDNumber;
    private Label lblFCPurDevSeqNum;
    private TextBox txtFCPurDevSeqNum;
    private Button btnFCLineItems;
    private Label lblFCLineItems;
    internal TableLayoutPanel tableAddress;
    internal Label lblSSN;
    internal MaskedTextBox txtSSN;
    internal GroupBox grpID;
    internal TableLayoutPanel tableID;
    internal Label lblPhotoIDExpDateHelp;
    internal SensitiveMaskedTextBox txtPhotoIDExpDate;
    internal ComboBox cmbPhotoIDType;
    internal Label lblPhotoIDNumber;
    internal Label lblPhotoIDExpDate;
    internal SensitiveMaskedTextBox txtPhotoIDNumber;
    internal Label lblPhotoIDType;
    internal CheckBox chkAccountLookup;
    internal Label lblBillZip;
    internal ComboBox cmbBillState;
    internal TextBox txtFCPONumber;
    internal Label lblFCPONumber;
    internal TableLayoutPanel tableTokenize;
    internal Label lblTokenize;
    internal FlowLayoutPanel flowTokenizeOpts;
    internal RadioButton radioTokenizeYes;
    internal RadioButton radioTokenizeNo;
    internal Button btnTokenLookup;
    internal TableLayoutPanel tableToken;
    internal Label lblToken;
    internal SensitiveTextBox txtToken;
    internal Button btnTokenClear;
    internal GroupBox grpGiftCard;
    internal SplitButton btnGiftCard;
    internal ContextMenuStrip mnuGiftCard;
    internal ToolStripMenuItem mnuGiftCardActivate;
    internal ToolStripMenuItem mnuGiftCardBalance;
    internal ToolStripMenuItem mnuGiftCardAddValue;
    internal ToolStripMenuItem mnuGiftCardDeactivate;
    private FlowLayoutPanel panelPromoCode;
    private Label lblPromoCode;
    private TextBox txtPromoCode;
    private ComboBox comboPromoCodes;
    private TableLayoutPanel tableTokenization;
    private Label lblP3LineItems;
    private Button btnP3LineItems;
    private FlowLayoutPanel flowCCNumber;
    private TextBox txtCCMask;
    private TableLayoutPanel tableP3;
    private RadioButton rdHealthCare;
    private RadioButton rdRetail;
    internal TableLayoutPanel tableTransType;
    internal GroupBox GrpTrans;
    internal Label lblOrderTotal;
    internal TextBox txtOrderAmount;
    // Surcharge fee display that Surchage pushes its state into; hidden until a surcharge applies.
    internal Label lblSurcharge = new Label { Visible = false };
    internal TextBox txtSurcharge = new TextBox { Visible = false, ReadOnly = true };
    internal LinkLabel linkSurchargeOverride = new LinkLabel { Visible = false };
    internal TextBox txtVisionAmount;
    internal TextBox txtTotalHealthCareAmount;
    internal Label lblVisionAmount;
    internal Label lblTotalHealthCareAmount;
    internal Label lblDentalAmount;
    internal Label lblRXAmount;
    internal Label lblClinicAmount;
    internal TextBox txtRXAmount;
    internal TextBox txtClinicAmount;
    internal TextBox txtDentalAmount;
    private Label lblVoucherSerialNum;
    private TextBox txtVoucherSerialNumber;
    private RadioButton rdEBT;
    private ComboBox cmbEBTType;
    internal GroupBox grpEbtVAC;
    internal Label lblApprovalCode;
    internal TextBox txtEBTApprovalCode;
    private TableLayoutPanel tableLayoutPanel1;
    private CheckBox chkRecurActive;
    private ComboBox cmbRecurBillCycle;
    private DateTimePicker dateStartRecur;
    private TextBox txtRecurCycleNum;
    private Label lblBillingCycle;
    private Label lblNumofBill;
    private Label lblRecurStartDate;
    internal FlowLayoutPanel panelSwipeBtn;
    internal Button btnSwipe;
    internal SplitButton btnLookup;
    private FlowLayoutPanel flowLayoutPanel2;
    private CheckBox chkRecurNoLimit;
    private TableLayoutPanel tableLayoutPanel3;
    private TableLayoutPanel tbRecurring;
    private Label lblRecurAmount;
    private TextBox txtRecurAmount;
    private TableLayoutPanel tbRecurParameters;
    private Label lblVersion;
    private Panel panelRalnetra;
    private ContextMenuStrip mnuAccountLookup;
    private ToolStripMenuItem mnuLookupGEMY;
    private ToolStripMenuItem mnuLookupGDYR;
    private ToolStripMenuItem mnuLookupSERV;
    private ToolStripMenuItem mnuLookupCFSS;
    private ToolStripMenuItem mnuLookupACMA;
    private ToolStripMenuItem mnuLookupLORVALIN;
    private ToolStripMenuItem mnuLookupFTVA;
    private ToolStripMenuItem mnuLookupGNES;
    private Button btnOpenLoans;
    private Button btnPhoneAuth;
    internal Label lblOptCashDisc;
    internal TextBox txtOptCashDisc;
    private ToolStripMenuItem mnuLookupAMFF;
    private FlowLayoutPanel flowVersion;
    private LinkLabel linkOcdOverride;
    internal GroupBox grpPay;
    internal Button btnPaidPayments;
    internal Button btnSendPayLink;
    private FlowLayoutPanel flowLayoutPanel3;
    private TableLayoutPanel tableLayoutPanel2;
    private ToolStripMenuItem mnuLookupEZPY;
    internal MaskedComboBox cmbExpMo;
    internal MaskedComboBox cmbExpYr;
    private ToolTip toolTip;
    private ToolStripMenuItem mnuLookupALNC;
    internal Label lblPhotoIDState;
    internal ComboBox cmbPhotoIDState;
    #endregion

    #region VariableDeclarations
    #region Constant Fields
    /// <summary>
    /// This is sent as text because LoadAllOpenInvoiceAsync takes the duration as a string.
    /// </summary>
    private const string LoadAllOpenInvoicesDefaultDuration = "7";
    #endregion

    #region Variable Fields

    #region Form Members
    protected SwipeResult m_SwipeResult;						// used for pre-filling in swipe/emv info
    protected SwipeInfo m_SwipeInfo;							// used for pre-filling in swipe/emv info
    protected CardReaderMgr m_CardReaderMgr;
    protected SignaturePadMgr m_SignaturePadMgr;
    protected SecurePostUIResult m_Result;
    protected bool m_bFormErrors;
    protected internal bool m_bUseToken;

    private SensitiveDataFieldHandler _sensitiveDataFieldHandler;
    #endregion

    #region Fleet Card members
    private FleetCard m_FleetCard;
    private string m_strFCLineItems;
    private bool m_bUsingDefFCLineItems;
    private Dictionary<string, Control> m_FleetCardServicePrompts;
    #endregion

    #region Misc Members
    private Dictionary<string, string> m_CardTypeLookupResult;
    private int m_nCurMonth;
    private int m_nCurYear;
    private string m_strCCType;
    private string m_strPayType;
    private System.Drawing.Point m_ptOrigFCLoc;
    private bool m_bPinlessDebit;
    private bool m_bShown;						//flag to control initial focus
    private bool m_bFocusCCNumber;				//flag to control initial focus
    private string m_strLastValidatedCCNum;
    private bool m_bSwipeEntered;						//flag for credit card number and credit unit price                     
    private bool m_ingenicoKeyed;
    protected string m_strLastTokenLastFour;			//used for Token operations which use the EFT Log containing payment method information
    private SecurePostResult m_CreditAppResult;

    private CardIdInfo.CardIdInfo m_CardIdInfo = null;
    protected bool m_bPreProcessedSale = false;
    protected bool m_bProcessingEmv = false;
    private bool m_bRequireNorleTraSig = false;
    private bool m_bTriggerCreditAppPopup = false;
    protected string m_strEmvFallback;
    protected SecurePostCC m_preProcessedEmvNorleTra;
    private EventHandler m_EMVAuthorizationRequestHandler;
    private EventHandler<BinLookupEventArgs> m_BinLookupRequest;
    private EventHandler<OnlineAuthorizationEventArgs> m_OnlineAuthRequest;
    private int m_curTermsIndex;
    private int m_curPromoIndex;
    private BackgroundWorker m_UpdateCfgWorker;
    private LoanOpenApplications m_loanOpenApps = null;
    private bool _clickedOptCashDiscOverride = false;
    /// <summary>
    /// This is also forwarded to the pay link dialog, so a cash discount override chosen here
    /// carries into a pay link created from this sale.
    /// </summary>
    private bool _overrideOptCashDiscount = false;
    /// <summary>
    /// This stays null until a successful fetch has been filtered. The paid payments button is
    /// enabled only by a report that counted at least one paid link.
    /// </summary>
    private Mobile.Invoice[] _paidPayLinks = null;
    protected CashDiscountSwipeInfo m_CashDiscountSwipe;
    bool _enrollAxiomCustomer = false;
    bool _queriedAxiom = false;
    bool _lorvalinPromoConfirmed = false;
    bool _runningLorvalinPromoPrompt = false;
    bool _serviceFeeAdded = false;
    /// <summary>
    /// HandleKeyedEntry sets this so that tax and order amount edits keep recalculating the
    /// surcharge fee for a keyed card.
    /// </summary>
    bool _surchargeFeeKeyed = false;
    /// <summary>
    /// True after a keyed entry left no digits. It is reset to false as soon as any digit is
    /// present.
    /// </summary>
    bool m_emptyCCnum;
    private bool m_giftCardPINPrompted = false;
    /// <summary>
    /// Once a PIN is stored, later card lookups skip the gift card PIN prompt. While it is null or
    /// empty, each lookup of a card that requires a PIN prompts again.
    /// </summary>
    private string _giftCardPIN = null;
    #endregion
    #endregion
    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// Pay links depend only on the merchant mobile flag. TriggerLoyalty requires the same flag.
    /// </summary>
    protected bool AcctSupportsPayLinks()
    {
      return DalvoNo.Settings.MerchantInfo.MobileFlag;
    }

    /// <summary>
    /// Sets up the Pay Links UI and notifies the backend in the background to load all open invoices
    /// Also provides progress reporting to the UI thread to update the paid payments button text
    /// </summary>
    /// <param name="progress">A reference to the object to send any paid pay link count to the ui</param>
    private async Task InitPayLinksAsync(IProgress<Tuple<string, bool>> progress)
    {
      grpPay.Visible = AcctSupportsPayLinks(); // enables pay links button visibility if the merchant has access
      toolTip.SetToolTip(btnSendPayLink, "Create Text to Pay Link");
      // When the group is hidden the fetch is skipped, and the paid payments button keeps its
      // current text and state.
      if (grpPay.Visible)
      {
        await FetchPaidPayLinksAsync(progress);
      }
    }

    /// <summary>
    /// Attempts to filter and count paid pay links to update the paid payments button text
    /// reports "No Remote Payments..." if there are none, otherwise x Remote Payments
    /// </summary>
    /// <param name="progress">A reference to the object to send any paid pay link count to the ui</param>
    private async Task FetchPaidPayLinksAsync(IProgress<Tuple<string, bool>> progress)
    {
      // The controller is created outside the try. An exception from its constructor is not turned
      // into the "No Remote Payments..." report; it faults the returned task instead.
      var controller = new Mobile.TextToPay.TextToPayApiController(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);
      try
      {
        Logger.Trace($"LoadAllOpenInvoiceAsync: {QuataTra.Parameters.ATSID}/{QuataTra.Parameters.GALVEFENSubID}...");
        // This is set before the first await, so it runs on the calling thread. In Shown that is
        // the UI thread, where the button can be touched directly.
        btnPaidPayments.Text = "Loading...";
        // ConfigureAwait(false) lets the rest of this method continue off the UI thread. Results
        // therefore reach the button only through progress, and Progress<T> posts each report back
        // to the context it was created on.
        var result = await controller.LoadAllOpenInvoiceAsync(LoadAllOpenInvoicesDefaultDuration).ConfigureAwait(false);
        var text = "No Remote Payments...";
        bool enabled = false;
        if (result.Success)
        {
          // A null or empty array falls through with the default text and a disabled button. A
          // successful but empty result is treated the same as no paid links.
          if (result.Value?.Length > 0)
          {
            var payLinkCount = FilterPayLinksToPaidOnly(result.Value);
            if (payLinkCount > 0)
            {
              // For example, 1 gives "1 Remote Payment..." and 1234 gives "1,234 Remote
              // Payments...". The thousands separator follows the current culture.
              text = $"{payLinkCount:#,##0} Remote {(payLinkCount == 1 ? "Payment" : "Payments")}...";
              enabled = true;
            }
          }
          progress.Report(new Tuple<string, bool>(text, enabled));
        }
        else
        {
          // A failed call still reports, so the "Loading..." text is always replaced.
          progress.Report(new Tuple<string, bool>(text, enabled));
        }
      }
      catch (Exception ex)
      {
        Logger.Error("FetchPaidPayLinks:: Exception: " + ex.Message);
        progress.Report(new Tuple<string, bool>("No Remote Payments...", false));
      }
    }

    /// <summary>
    /// Filters a list of all open Pay Links
    /// </summary>
    /// <param name="payLinks">All open pay links</param>
    /// <returns>Number of paid pay links</returns>
    private int FilterPayLinksToPaidOnly(Mobile.Invoice[] payLinks)
    {
      try
      {
        // Only invoices whose status is PAID are kept. This array is what the paid payments dialog
        // shows later.
        _paidPayLinks = payLinks.Where(payLink => payLink.InvoiceStatusEnum == Mobile.InvoiceStatus.PAID).ToArray();
      }
      catch (Exception ex)
      {
        Logger.Error("FilterPayLinksToPaidOnly: exception: " + ex.Message);
      }
      // If nothing was ever stored, the count is 0.
      return _paidPayLinks != null ? _paidPayLinks.Length : 0;
    }

    private void BtnSendPayLink_Click(object sender, EventArgs e)
    {
      // A null record starts a new link prefilled from the current form fields.
      var payLauncher = GetPayLauncherInstance(null);
      if (payLauncher.ShowDialog(this) == DialogResult.OK)
      {
        HandlePayLauncherActionPerformed(payLauncher);
      }
    }

    private void BtnPaidLinks_Click(object sender, EventArgs e)
    {
      var payStatus = new Mobile.TextToPay.PayStatusDlg(null, _paidPayLinks, new List<string> { "Paid" }) { CanCreateNewLink = true };
      var selectedResult = payStatus.ShowDialog(this);
      Mobile.TextToPay.PayLauncherDlg payLauncher = null;
      // OK means an existing paid link was chosen. Yes means a new link was requested, which
      // CanCreateNewLink allows. Any other result opens no launcher.
      if (selectedResult == DialogResult.OK)
      {
        payLauncher = GetPayLauncherInstance(payStatus.SelectedRecord);
      }
      else if (selectedResult == DialogResult.Yes)
      {
        payLauncher = GetPayLauncherInstance(null);
      }

      if (payLauncher != null && payLauncher.ShowDialog(this) == DialogResult.OK)
      {
        HandlePayLauncherActionPerformed(payLauncher);
      }
    }

    private Mobile.TextToPay.PayLauncherDlg GetPayLauncherInstance(Mobile.Invoice selectedRecord)
    {

      if (selectedRecord != null)
      {
        // An existing link is reopened from its link code alone. Address, amounts and contact
        // details from this form are not passed for it.
        return new Mobile.TextToPay.PayLauncherDlg(selectedRecord.linkCode, null, null, null, null, null, m_strFCLineItems)
        { IsInitiatedBySaleDialog = true };
      }

      // The parse success flags are discarded. An unparsable field passes on whatever value ends
      // up in its out parameter.
      decimal dOrderAmount; ParseTextFieldAmount(txtOrderAmount.Text, out dOrderAmount);
      decimal dTaxAmount; ParseTextFieldAmount(txtTaxAmount.Text, out dTaxAmount);
      decimal dTotalAmount; ParseTextFieldAmount(txtAmount.Text, out dTotalAmount);
      // Tax exempt forces zero tax, both in the tax passed on and in any total rebuilt below.
      if (chkTaxExempt.Checked)
        dTaxAmount = 0;

      // When the order amount field is shown, the total is rebuilt from order plus tax and
      // replaces the total field's value. For example, 100.00 + 8.25 gives 108.25, or 100.00 + 0
      // when tax exempt.
      if (txtOrderAmount.Visible)
        dTotalAmount = (dOrderAmount + dTaxAmount);

      return new Mobile.TextToPay.PayLauncherDlg(txtBillAddr1.Text, txtBillAddr2.Text, txtBillCity.Text, USStates.StateAbbr(cmbBillState.Text), txtBillZip.Text, m_strFCLineItems)
      {
        MobilePhone = !string.IsNullOrEmpty(QuataTra.Parameters.MobilePhone) ? QuataTra.Parameters.MobilePhone : string.Empty,
        Email = txtEmail.Text,
        CustomerName = txtCCName.Text,

        OrderNumber = txtMerchantOrderNumber.Text,
        OrderNumberLocked = txtMerchantOrderNumber.Visible && (txtMerchantOrderNumber.ReadOnly || !txtMerchantOrderNumber.Enabled),
        OrderAmount = dOrderAmount,
        OrderAmountLocked = (txtOrderAmount.Visible && (txtOrderAmount.ReadOnly || !txtOrderAmount.Enabled)),
        TaxAmount = dTaxAmount,
        TaxAmountLocked = txtTaxAmount.Visible && (txtTaxAmount.ReadOnly || !txtTaxAmount.Enabled),
        TotalAmount = dTotalAmount,
        TotalAmountLocked = txtAmount.Visible && (txtAmount.ReadOnly || !txtAmount.Enabled),
        OverrideOptCashDiscount = _overrideOptCashDiscount,
        IsInitiatedBySaleDialog = true
      };
    }

    private void HandlePayLauncherActionPerformed(Mobile.TextToPay.PayLauncherDlg payLauncherDlg)
    {
      // Only new, close and enroll actions end this sale dialog with a TextToPay result. Any other
      // action, or none, leaves the dialog open.
      if (payLauncherDlg.ActionPerformed == Mobile.InvoiceActions.NEW ||
          payLauncherDlg.ActionPerformed == Mobile.InvoiceActions.CLOSE ||
          payLauncherDlg.ActionPerformed == Mobile.InvoiceActions.ENROLL)
      {
        // The transaction type is set before BuildUIResult, which receives m_Result by ref and can
        // still change it.
        m_Result.TransactionType = TransactionTypes.TextToPay;
        payLauncherDlg.BuildUIResult(ref m_Result);
        Close();
      }
    }

    #region Properties
    /// <summary>
    /// Setting this from outside makes Shown handle the record instead of running the lookups. When
    /// it is non-null, amount validation never opens the credit app popup.
    /// </summary>
    public ApplicationSearchResultRecord ApplicationSearchResultRecord { private get; set; }
    public decimal FinalLoanAmount { get; set; }
    /// <summary>
    /// Each flag enables one application lookup in Shown. The lookups are tried in the order
    /// Quasadex, Ralnetra, Fenveto, GardaTro, and only the first one that succeeds counts.
    /// </summary>
    public bool LookupRalnetra { get; set; }
    public bool LookupQuasadex { get; set; }
    public bool LookupFenveto { get; set; }
    public bool LookupGardaTro { get; set; }
    #endregion
    #endregion
  }
}
