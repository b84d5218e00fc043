/*
 * Builds a settings dialog in which a list selector on the left switches between configuration
 * panels shown one at a time in a card area, then validates those panels and gathers their
 * parameter strings. The parameterized constructor records which panels to leave out and which
 * panel to open first. Load builds the panels in fixed groups separated by spacer entries and
 * selects the starting panel. Shown may ask for a password and may turn on account lookup. OK
 * validates each panel in order, may reload merchant info, and concatenates every panel's
 * UpdateParameters output into ResultParameters. SaveSettings is public and separate: it assigns
 * QuataTra.Parameters values to DalvoNo.Settings and then saves.
 */
using IxtaNia.ConfigPanels;
using IxtaNia.CreditFacility;
using IxtaNia.JsonApi.Request;
using IxtaNia.MOBILEUpgrade;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Panels are held in three places kept in step: cardLayout by name, the itemSelector's entry
    /// list, and _configPanels in the order they were added.
    /// </summary>
    internal class ConfigDlg : Form
    {
  #region Members

  /// <summary>
  /// Each panel name is used as its cardLayout key, as its item selector entry and as the key
  /// tested against _excludedConfigs, so changing a value changes all three at once.
  /// </summary>
  private const string ACCOUNT_PANEL_NAME = "Account";
  private const string RECEIPT_PANEL_NAME = "Receipt";
  private const string STARTUP_PANEL_NAME = "Startup";
  private const string TRANSOPTIONS_PANEL_NAME = "Transaction Options";
  private const string TRANSTYPES_PANEL_NAME = "Transaction Types";
  private const string PRIVATELABEL_PANEL_NAME = "Credit Facility";
  private const string FRAUDRISK_PANEL_NAME = "Fraud/Risk";
  private const string HARDWARE_PANEL_NAME = "Hardware";
  private const string SIGPAD_PANEL_NAME = "Signature Pad";
  private const string ACH_PANEL_NAME = "ACH";
  private const string CHECKSCANNER_PANEL_NAME = "Check Scanner";
  private const string UPDATES_PANEL_NAME = "Updates";
  private const string ABOUT_PANEL_NAME = "About";

  /// <summary>
  /// Shown in lblVersion on Load. The parameterized constructor may replace it with
  /// DalvoNo.VersionNumber when HideMerchantAccount is set, which a readonly field allows inside a
  /// constructor.
  /// </summary>
  private readonly string VersionLabel = DalvoNo.Version.ToString();

  private DraviLioRequest _jsonRequest;
        /// <summary>
        /// Stays null until ConfigurePanels runs on Load, so validation and parameter collection
        /// depend on Load having happened first.
        /// </summary>
        private List<IConfigPanel> _configPanels;
        /// <summary>
        /// The same name can be added more than once, for example by both HideGeneral and
        /// HideAccount; that does no harm because the list is only ever read with Contains.
        /// </summary>
        private List<string> _excludedConfigs;
        /// <summary>
        /// Stays null unless SelectedTab matched one of the cases in the parameterized constructor;
        /// DetermineInitPanel falls back when it is null or names a hidden panel.
        /// </summary>
        private string _initPanel;
        /// <summary>
        /// Null until OK is clicked. Each OK click resets it to empty, and it is filled only after
        /// validation passes and the dialog is about to close with OK.
        /// </summary>
        private string _resultParameters;

        private IContainer components;
        internal TableLayoutPanel TableLayoutPanel1;
        private Label lblVersion;
        private ItemSelector itemSelector;
        private CardLayout cardLayout;
        private Button btnOk;
        private Button btnCancel;

  #endregion

  public string ResultParameters => _resultParameters;

        /// <summary>
        /// InitializeComponent sets StartPosition to CenterParent, so the CenterScreen parameter
        /// has to be applied after it to take effect. The exclusion list is created here so that
        /// the chained parameterized constructor can add to it.
        /// </summary>
        public ConfigDlg()
        {
            InitializeComponent();
            Icon = Properties.Resources.DraviLio;
            _excludedConfigs = new List<string>();

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
        }

        /// <summary>
        /// Each Hide flag adds one or more panel names to the exclusion list, and the flags may
        /// overlap. Only the panel list and the starting tab are decided here; the panels
        /// themselves are built later, on Load.
        /// </summary>
        public ConfigDlg(GenericParameters p) : this()
        {
            // HideGeneral hides four panels in one step: Account, Startup, Transaction Types and
            // Transaction Options.
            if (p.BoolItem("HideGeneral"))
            {
                _excludedConfigs.Add(ACCOUNT_PANEL_NAME);
                _excludedConfigs.Add(STARTUP_PANEL_NAME);
                _excludedConfigs.Add(TRANSTYPES_PANEL_NAME);
                _excludedConfigs.Add(TRANSOPTIONS_PANEL_NAME);
            }

            if (p.BoolItem("HideAccount"))
            {
                _excludedConfigs.Add(ACCOUNT_PANEL_NAME);
            }

            if (p.BoolItem("HideStartup"))
            {
                _excludedConfigs.Add(STARTUP_PANEL_NAME);
            }

            if (p.BoolItem("HideTransactionOptions"))
            {
                _excludedConfigs.Add(TRANSOPTIONS_PANEL_NAME);
            }

            if (p.BoolItem("HideTransactionTypes"))
            {
                _excludedConfigs.Add(TRANSTYPES_PANEL_NAME);
            }

            if (p.BoolItem("HideReceipt"))
            {
                _excludedConfigs.Add(RECEIPT_PANEL_NAME);
            }

            if (p.BoolItem("HideHardware"))
            {
                _excludedConfigs.Add(HARDWARE_PANEL_NAME);
            }

            if (p.BoolItem("HideSignaturePad"))
            {
                _excludedConfigs.Add(SIGPAD_PANEL_NAME);
            }

            if (p.BoolItem("HideACH"))
            {
                _excludedConfigs.Add(ACH_PANEL_NAME);
            }

            if (p.BoolItem("HideCheckScanner"))
            {
                _excludedConfigs.Add(CHECKSCANNER_PANEL_NAME);
            }

            // Either of the two flags hides the Credit Facility panel.
            if (p.BoolItem("HideCreditApplication") ||
                p.BoolItem("HidePrivateLabelCards"))
            {
                _excludedConfigs.Add(PRIVATELABEL_PANEL_NAME);
            }

            // Either of the two flags hides the Updates panel.
            if (p.BoolItem("HideAutoUpdate") ||
                p.BoolItem("HideUpdates"))
            {
                _excludedConfigs.Add(UPDATES_PANEL_NAME);
            }

            if (p.BoolItem("HideAbout"))
            {
                _excludedConfigs.Add(ABOUT_PANEL_NAME);
            }

            if (p.BoolItem("HideMerchantAccount"))
            {
                VersionLabel = DalvoNo.VersionNumber.ToString();
            }

            // Maps a SelectedTab value to a panel name. Some panels are matched by space-free
            // spellings: "TransactionOptions" becomes "Transaction Options", while the spaced form
            // "Transaction Options" matches no case and falls to default. Account, Fraud/Risk and
            // the literal "Credit Facility" have no case, so those panels cannot be preselected
            // this way.
            if (p.ContainsKey("SelectedTab"))
            {
                string selectedTab = p["SelectedTab"];

                switch (selectedTab)
                {
                    case RECEIPT_PANEL_NAME:
                        _initPanel = RECEIPT_PANEL_NAME;
                        break;
                    case STARTUP_PANEL_NAME:
                        _initPanel = STARTUP_PANEL_NAME;
                        break;
                    case "TransactionOptions":
                        _initPanel = TRANSOPTIONS_PANEL_NAME;
                        break;
                    case "TransactionTypes":
                        _initPanel = TRANSTYPES_PANEL_NAME;
                        break;
                    case ACH_PANEL_NAME:
                        _initPanel = ACH_PANEL_NAME;
                        break;
                    case HARDWARE_PANEL_NAME:
                        _initPanel = HARDWARE_PANEL_NAME;
                        break;
                    case "CheckScanner":
                        _initPanel = CHECKSCANNER_PANEL_NAME;
                        break;
                    case "SignaturePad":
                        _initPanel = SIGPAD_PANEL_NAME;
                        break;
                    case "CreditApplication":
                    case "PrivateLabelCards":
                        _initPanel = PRIVATELABEL_PANEL_NAME;
                        break;
                    case "AutoUpdate":
                    case UPDATES_PANEL_NAME:
                        _initPanel = UPDATES_PANEL_NAME;
                        break;
                    case ABOUT_PANEL_NAME:
                        _initPanel = ABOUT_PANEL_NAME;
                        break;
                    default:
                        // Don't preselect a tab
                        break;
                }
            }
        }

        /// <summary>
        /// The panels are built here rather than in the constructor because the exclusions and the
        /// starting tab must be recorded first.
        /// </summary>
        private void ConfigDlg_Load(object sender, EventArgs e)
  {
    ConfigurePanels();
    lblVersion.Text = VersionLabel;
  }

  /// <summary>
  /// When a config password is set, the user must pass PasswordDlg, or the form is hidden and
  /// closed. After that, if the Credit Facility panel exists and CreditAppUtil allows "CFSS",
  /// account lookup is forced on in both parameters and settings.
  /// </summary>
  private void ConfigDlg_Shown(object sender, EventArgs e)
  {
                bool inited = false;

                if (!string.IsNullOrEmpty(QuataTra.Parameters.ConfigPassword))
                {
                    PasswordDlg pw = new PasswordDlg(PasswordDlg.PasswordDlgType.CHECK);

                    if (pw.ShowDialog() == DialogResult.OK)
                    {
                        inited = true;
                    }
                    else
                    {
                        // The form is hidden before Close, and inited stays false, so the
                        // account-lookup block below is skipped.
                        this.Visible = false;
                        Close();
                    }
                }
                else
                {
                    inited = true;
                }

                if (inited)
                {
                    if (cardLayout.Get(PRIVATELABEL_PANEL_NAME) != null)
                    {
                        PrivateLabelCardsPanel page =
                            (PrivateLabelCardsPanel)cardLayout.Get(PRIVATELABEL_PANEL_NAME);

                        if (CreditAppUtil.IsCreditAppAllowed("CFSS"))
                        {
                            // Lookup counts as previously allowed only when both sources had it
                            // on. For example, Settings false and Parameters true gives false,
                            // which can lead to the save below.
                            bool lookupWasAllowed = DalvoNo.Settings.AllowAccountLookup &&
                                                    QuataTra.Parameters.AllowAccountLookup;
                            QuataTra.Parameters.AllowAccountLookup = true;
                            DalvoNo.Settings.AllowAccountLookup = true;

                            if (!string.IsNullOrEmpty(QuataTra.Parameters.ATSID))
                            {
                                if (!lookupWasAllowed)
                                {
                                    // Settings are saved straight away only when the stored ATSID,
                                    // sub ID and merchant PIN equal the current parameters;
                                    // otherwise the forced lookup values stay unsaved until
                                    // something else calls Save.
                                    if ((DalvoNo.Settings.ATSID == QuataTra.Parameters.ATSID) &&
                                        (DalvoNo.Settings.ATSSubID == QuataTra.Parameters.GALVEFENSubID) &&
                                        (DalvoNo.Settings.MerchantPIN == QuataTra.Parameters.MerchantPIN))
                                    {
                                        DalvoNo.Settings.Save();
                                    }
                                }
                            }
                        }
                    }
                }
  }

  /// <summary>
  /// AddSpacer runs between groups (Account and Receipt; Startup, Transaction Options, Transaction
  /// Types, Credit Facility and Fraud/Risk; Hardware and Signature Pad; ACH and Check Scanner;
  /// Updates and About). It adds nothing after an empty list or after another spacer, so when whole
  /// groups are hidden no spacer leads the list and no two spacers sit together.
  /// </summary>
  private void ConfigurePanels()
  {
    List<string> configTabs = new List<string>();
    _configPanels = new List<IConfigPanel>();

    if (!_excludedConfigs.Contains(ACCOUNT_PANEL_NAME))
    {
      var acctPanel = new AccountPanel(ACCOUNT_PANEL_NAME);
      // Lets the Account panel ask this dialog to verify credentials; the handler then pushes the
      // results to the other panels.
      acctPanel.VerifyAccountCredentials += AccountPanel_VerifyAccountCredentials;
      cardLayout.Add(ACCOUNT_PANEL_NAME, acctPanel);
      configTabs.Add(ACCOUNT_PANEL_NAME);
      _configPanels.Add(acctPanel);
    }

    if (!_excludedConfigs.Contains(RECEIPT_PANEL_NAME))
    {
      var rcptPanel = new ReceiptPanel(RECEIPT_PANEL_NAME);
      cardLayout.Add(RECEIPT_PANEL_NAME, rcptPanel);
      configTabs.Add(RECEIPT_PANEL_NAME);
      _configPanels.Add(rcptPanel);
    }

    AddSpacer(configTabs);

    if (!_excludedConfigs.Contains(STARTUP_PANEL_NAME))
    {
      var startPanel = new StartupPanel(STARTUP_PANEL_NAME);
      cardLayout.Add(STARTUP_PANEL_NAME, startPanel);
      configTabs.Add(STARTUP_PANEL_NAME);
      _configPanels.Add(startPanel);
    }

    if (!_excludedConfigs.Contains(TRANSOPTIONS_PANEL_NAME))
    {
      var startPanel = new TransactionOptionsPanel(TRANSOPTIONS_PANEL_NAME);
      cardLayout.Add(TRANSOPTIONS_PANEL_NAME, startPanel);
      configTabs.Add(TRANSOPTIONS_PANEL_NAME);
      _configPanels.Add(startPanel);
    }

    if (!_excludedConfigs.Contains(TRANSTYPES_PANEL_NAME))
    {
      var startPanel = new TransactionTypesPanel(TRANSTYPES_PANEL_NAME);
      cardLayout.Add(TRANSTYPES_PANEL_NAME, startPanel);
      configTabs.Add(TRANSTYPES_PANEL_NAME);
      _configPanels.Add(startPanel);
    }

    if (!_excludedConfigs.Contains(PRIVATELABEL_PANEL_NAME))
    {
      var plcPanel = new PrivateLabelCardsPanel(PRIVATELABEL_PANEL_NAME);
      cardLayout.Add(PRIVATELABEL_PANEL_NAME, plcPanel);
      configTabs.Add(PRIVATELABEL_PANEL_NAME);
      _configPanels.Add(plcPanel);
    }

    // Fraud/Risk panel is only visible for licensefee based merchants
    if (!_excludedConfigs.Contains(FRAUDRISK_PANEL_NAME) && DalvoNo.Settings.LicenseFeeCustomer)
    {
      var vefPanel = new VerificationPanel(FRAUDRISK_PANEL_NAME);
      cardLayout.Add(FRAUDRISK_PANEL_NAME, vefPanel);
      configTabs.Add(FRAUDRISK_PANEL_NAME);
      _configPanels.Add(vefPanel);
    }

    AddSpacer(configTabs);

    if (!_excludedConfigs.Contains(HARDWARE_PANEL_NAME))
    {
      var hardwarePanel = new HardwarePanel(HARDWARE_PANEL_NAME);
      cardLayout.Add(HARDWARE_PANEL_NAME, hardwarePanel);
      configTabs.Add(HARDWARE_PANEL_NAME);
      _configPanels.Add(hardwarePanel);
    }

    if (!_excludedConfigs.Contains(SIGPAD_PANEL_NAME))
    {
      var sigPanel = new SigPadPanel(SIGPAD_PANEL_NAME);
      cardLayout.Add(SIGPAD_PANEL_NAME, sigPanel);
      configTabs.Add(SIGPAD_PANEL_NAME);
      _configPanels.Add(sigPanel);
    }

    AddSpacer(configTabs);

    if (!_excludedConfigs.Contains(ACH_PANEL_NAME))
    {
      var achPanel = new ACHPanel(ACH_PANEL_NAME);
      cardLayout.Add(ACH_PANEL_NAME, achPanel);
      configTabs.Add(ACH_PANEL_NAME);
      _configPanels.Add(achPanel);
    }

    if (!_excludedConfigs.Contains(CHECKSCANNER_PANEL_NAME))
    {
      var checkscannerPanel = new CheckScanner(CHECKSCANNER_PANEL_NAME);
      cardLayout.Add(CHECKSCANNER_PANEL_NAME, checkscannerPanel);
      configTabs.Add(CHECKSCANNER_PANEL_NAME);
      _configPanels.Add(checkscannerPanel);
    }

    AddSpacer(configTabs);

    if (!_excludedConfigs.Contains(UPDATES_PANEL_NAME))
    {
      var updPanel = new UpdatesPanel(UPDATES_PANEL_NAME);
      cardLayout.Add(UPDATES_PANEL_NAME, updPanel);
      configTabs.Add(UPDATES_PANEL_NAME);
      _configPanels.Add(updPanel);
    }

    if (!_excludedConfigs.Contains(ABOUT_PANEL_NAME))
    {
      var abtPanel = new AboutPanel(ABOUT_PANEL_NAME);
      abtPanel.UpgradeToMobile += AboutPanel_UpgradeToMobile;

      // This wiring relies on the Account panel having been added earlier in this method. If
      // Account is excluded, the as-cast yields null and the About panel gets no ATSID or PIN
      // updates.
      AccountPanel acctPanel = cardLayout.Get(ACCOUNT_PANEL_NAME) as AccountPanel;
      if (acctPanel != null)
      {
        acctPanel.ATSIDUpdate += abtPanel.AccountPanel_ATSIDUpdate;
        acctPanel.MerchantPINUpdate += abtPanel.AccountPanel_MerchantPINUpdate;
      }

      cardLayout.Add(ABOUT_PANEL_NAME, abtPanel);
      configTabs.Add(ABOUT_PANEL_NAME);
      _configPanels.Add(abtPanel);
    }

    // remove trailing spacer if there is one
    if ((configTabs.Count > 0) && (configTabs[configTabs.Count - 1].Contains("SPACER")))
    {
      // For example, when Updates and About are both excluded, the spacer added after Check
      // Scanner would otherwise be the last entry.
      configTabs.RemoveAt(configTabs.Count - 1);
    }

    // NewItemSelected is passed as the selection callback. DetermineInitPanel reads
    // itemSelector.Items, so it must run after Init.
    itemSelector.Init(configTabs.ToArray(), NewItemSelected);
    DetermineInitPanel();
  }

  /// <summary>
  /// Continues only if MobileUpgradeDlg returns Yes. Credentials come from the first AccountPanel
  /// in _configPanels; if that panel is excluded, all three stay empty strings and are passed to
  /// LoadMerchantInfo as they are.
  /// </summary>
  private void AboutPanel_UpgradeToMobile(object sender, AboutPanel.UpgradeToMobileEventArgs e)
  {
    var upgradeDlg = new MobileUpgradeDlg(e.PricingTable)
    {
      FieldSalesPIN = e.FieldSalesPIN,
      TermsAndConditionsText = e.TermsText,
      TermsAndConditionsURL = e.TermsURL
    };

    if (upgradeDlg.ShowDialog(this) == DialogResult.Yes)
    {
      string id = string.Empty;
      string subId = string.Empty;
      string merchantPin = string.Empty;

      foreach (IConfigPanel cp in _configPanels)
      {
        AccountPanel ap = cp as AccountPanel;
        if (ap != null)
        {
          ap.GetAccountCredentials(out id, out subId, out merchantPin);
          // The string returned here is discarded; the call is made only for the panel's own side
          // effects.
          ap.UpdateParameters();
          break;
        }
      }

      // On failure the method returns after the error box, so the About panels' upgrade display is
      // not refreshed.
      var result = LoadMerchantInfo(id, subId, merchantPin);
      if (result != DialogResult.OK)
      {
        MessageBox.Show(this, "Unable to refresh account details after MOBILE upgrade!",
                              "MOBILE Upgrade Account Refresh Failed", MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
        return;
      }

      foreach (IConfigPanel cp in _configPanels)
      {
        AboutPanel ap = cp as AboutPanel;
        if (ap != null)
        {
          ap.UpdateMobileUpgradeDisplay();
        }
      }
    }
  }

  /// <summary>
  /// Acts only when both AccountID and MerchantPIN are non-empty; SubID may be empty. After a
  /// successful load it shows AccountVerifiedDlg, re-reads the credentials from the Account panel
  /// rather than from the event args, refreshes the dependent panels and reinitialises the card
  /// reader.
  /// </summary>
  private void AccountPanel_VerifyAccountCredentials(object sender, AccountPanel.AccountCredentialsEventArgs e)
  {
    if (!string.IsNullOrEmpty(e.AccountID) &&
        !string.IsNullOrEmpty(e.MerchantPIN))
    {
      DialogResult verifyResult = LoadMerchantInfo(e.AccountID, e.SubID, e.MerchantPIN);
      if (verifyResult != DialogResult.OK)
      {
        MessageBox.Show(this, "The account credentials are not valid!", "Account Verification Failed",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      var verifyDlg = new AccountVerifiedDlg();
      verifyDlg.ShowDialog(this);

      string id = string.Empty;
      string subId = string.Empty;
      string merchantPin = string.Empty;

      foreach (IConfigPanel cp in _configPanels)
      {
        AccountPanel ap = cp as AccountPanel;
        if (ap != null)
        {
          ap.GetAccountCredentials(out id, out subId, out merchantPin);
          ap.UpdateParameters();
          break;
        }
      }

      foreach (IConfigPanel cp in _configPanels)
      {
                    // Every Receipt panel is told that the merchant changed. Its receipt info is
                    // overwritten from DalvoNo.Settings.MerchantInfo only when the user asked for
                    // that in AccountVerifiedDlg.
                    if (cp is ReceiptPanel irp)
                    {
                        irp.MerchantUpdated();

                        if (verifyDlg.UpdateReceiptInfo)
                        {
                            irp.UpdateReceiptInfo(DalvoNo.Settings.MerchantInfo);
                        }
                    }
                    else if (cp is PrivateLabelCardsPanel plp)
                    {
                        // Uses the credentials read back from the Account panel, which are empty
                        // strings if no AccountPanel is in the list.
                        plp.Init(id, subId, merchantPin);
                    }
                    else
                    {
                        AboutPanel abp = cp as AboutPanel;
                        if (abp != null)
                        {
                            abp.UpdateMobileUpgradeDisplay();
                        }
                    }
                }

      // Creates a CardReaderMgr and calls Init before the debit card ID type is set and the date
      // and time are synced, since those calls come after Init.
      UpdateHardwareSettings();
    }
  }

  /// <summary>
  /// Shows LoadMerchantInfoDlg modally with no owner and returns its result; callers treat anything
  /// other than OK as failure. btnOk_Click ignores this result and checks
  /// DalvoNo.Settings.ValidMerchant instead.
  /// </summary>
  private static DialogResult LoadMerchantInfo(string AccountID, string SubID, string MerchantPIN)
  {
                var loadInfoDlg = new LoadMerchantInfoDlg()
                {
                    AccountID = AccountID,
                    SubID = SubID,
                    MerchantPIN = MerchantPIN
                };
                return loadInfoDlg.ShowDialog();
  }

  /// <summary>
  /// Selector callback; the selected entry text is used directly as the cardLayout key.
  /// </summary>
  private void NewItemSelected(string itemSelected)
  {
    cardLayout.Show(itemSelected);
  }

  /// <summary>
  /// For example, if _initPanel is "Hardware" but HideHardware removed that panel, it is not in
  /// Items, so the first entry without "SPACER" is selected and shown instead. When Items is empty,
  /// no card is shown.
  /// </summary>
  private void DetermineInitPanel()
  {
    string initPanel = _initPanel;

    // if passed config tab is not available then look at the
    //   first viewable tab to display
    if (string.IsNullOrEmpty(initPanel) || !itemSelector.Items.Contains(initPanel))
    {
      if (itemSelector.Items.Count > 0)
      {
        // locate first non-spacer entry
        int idx = -1;
        for (int i = 0; i < itemSelector.Items.Count; i++)
        {
          var s = (string)itemSelector.Items[i];
          if (!s.Contains("SPACER"))
          {
            idx = i;
            break;
          }
        }

        // select the first available non-spacer
        if (idx != -1)
        {
          itemSelector.SelectedIndex = idx;
          initPanel = (string)itemSelector.SelectedItem;
        }
      }
    }
    else
    {
      // The requested panel is present, so only the selector highlight is set here; the card
      // itself is shown below.
      itemSelector.SelectedItem = initPanel;
    }

    if (itemSelector.Items.Count > 0)
    {
      cardLayout.Show(initPanel);
    }
  }

  /// <summary>
  /// Spacer entries are recognised everywhere by the substring "SPACER", so a real panel name
  /// containing that text would be treated as a spacer.
  /// </summary>
  private void AddSpacer(List<string> items)
  {
    if ((items.Count > 0) && (!items[items.Count - 1].Contains("SPACER")))
    {
      items.Add("\0SPACER");
    }
  }

  // return the first panel that fails validation, or null if all are valid
  private UserControl ValidateSettings(ref string error)
  {
    // Stops at the first panel that reports an error, in _configPanels order. The cast assumes
    // every config panel is a UserControl.
    UserControl retval = null;
    error = string.Empty;
    foreach (IConfigPanel cp in _configPanels)
    {
      string errorMsg = cp.PerformValidation();
      if (!string.IsNullOrEmpty(errorMsg))
      {
        retval = (UserControl)cp;
        error = errorMsg;
        break;
      }
    }
    return retval;
  }

  private void UpdateHardwareSettings()
  {
    var crm = new CardReaderMgr();
    crm.Init();
    crm.SetDebitCardIdType(CardIdTypes.GetDebitCardIdType(), true);
    crm.SyncDateTime();
  }

  /// <summary>
  /// Concatenates each panel's string in panel order and adds no separator of its own.
  /// </summary>
  private string UpdateParameters()
  {
    StringBuilder retval = new StringBuilder();

    foreach (IConfigPanel cp in _configPanels)
    {
      retval.Append(cp.UpdateParameters());
    }

    return retval.ToString();
  }

  /// <summary>
  /// On a validation error it shows the failing panel and selects its entry, then sets DialogResult
  /// to None so the modal form stays open. Otherwise, if Account details are filled in, it uses the
  /// cached merchant info when that loads and is valid, and runs LoadMerchantInfo only when it does
  /// not.
  /// </summary>
  private void btnOk_Click(object sender, EventArgs e)
  {
    _resultParameters = string.Empty;
    string errorMsg = string.Empty;
    UserControl errorControl = ValidateSettings(ref errorMsg);

    if (!string.IsNullOrEmpty(errorMsg))
    {
      cardLayout.Show(errorControl);
      itemSelector.SelectedItem = ((IConfigPanel)errorControl).GetName();
      MessageBox.Show(errorMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      // btnOk is the AcceptButton, so Enter also comes here, and None keeps the form open in that
      // case too.
      DialogResult = DialogResult.None;
    }
    else
    {
      // Matches the exact AccountPanel type only, so a subclass of AccountPanel would not be
      // found.
      AccountPanel accountPanel = (AccountPanel)_configPanels.Find(
                      delegate (IConfigPanel p) { return p.GetType() == typeof(AccountPanel); });

      // Verify Account Number & Merchant Pin
      if ((accountPanel != null) &&
          (!string.IsNullOrEmpty(accountPanel.AccountPanelDetails.AccountID)) &&
          (!string.IsNullOrEmpty(accountPanel.AccountPanelDetails.MerchantPIN)))
      {
                        // Only validate merchant account if we have to
                        if (!DalvoNo.Settings.LoadCachedMerchantInfoSettings(accountPanel.AccountPanelDetails.AccountID, accountPanel.AccountPanelDetails.SubID) ||
                            !DalvoNo.Settings.ValidMerchant)
                        {
                            // Set merchant data.
                            LoadMerchantInfo(accountPanel.AccountPanelDetails.AccountID,
                                            accountPanel.AccountPanelDetails.SubID,
                                            accountPanel.AccountPanelDetails.MerchantPIN);
                            // Still invalid after the reload: Yes sends the user back to the
                            // Account tab without closing, while No carries on and closes with OK
                            // anyway.
                            if (!DalvoNo.Settings.ValidMerchant)
                            {
                                // Prompt Merchant user for cleaner resolution
                                if (MessageBox.Show("There is a problem with your account.\r\n" +
                                                    "Please verify your Account ID/Sub ID/Merchant PIN.\r\n\r\n" +
                                                "Would you like to re-enter the account details?", "Account Validation Error",
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                {
                                    // Returning here leaves _resultParameters empty and the dialog
                                    // open.
                                    itemSelector.SelectedItem = ACCOUNT_PANEL_NAME;
                                    return;
                                }
                            }
                        }
      }

      // Update Settings
      _resultParameters = UpdateParameters();
      // Setting DialogResult to OK makes ShowDialog return OK; Close follows.
      DialogResult = DialogResult.OK;
      Close();
    }
  }

  /// <summary>
  /// Assigns the values from QuataTra.Parameters to DalvoNo.Settings and then calls
  /// SaveHardwareSettings, which ends with the only Save call. Nothing is persisted until that last
  /// step. This method is public and is not called from the dialog itself.
  /// </summary>
  public void SaveSettings()
  {
    bool accountChanged = (
                (QuataTra.Parameters.ATSID != DalvoNo.Settings.ATSID) ||
                (QuataTra.Parameters.GALVEFENSubID != DalvoNo.Settings.ATSSubID) ||
                (QuataTra.Parameters.MerchantPIN != DalvoNo.Settings.MerchantPIN));

                DalvoNo.Settings.ATSID = QuataTra.Parameters.ATSID;
    DalvoNo.Settings.ATSSubID = QuataTra.Parameters.GALVEFENSubID;
    DalvoNo.Settings.MerchantPIN = QuataTra.Parameters.MerchantPIN;
    DalvoNo.Settings.TripleDesKey = QuataTra.Parameters.TripleDesKey;
    DalvoNo.Settings.SoapReportingKey = QuataTra.Parameters.SoapReportingKey;
    DalvoNo.Settings.URL = QuataTra.Parameters.URL;
    DalvoNo.Settings.PromptCustomerReceipt = QuataTra.Parameters.PromptCustomerReceipt;
                DalvoNo.Settings.PromptForPaymentMethod = QuataTra.Parameters.PromptForPaymentMethod;
                DalvoNo.Settings.WarnOnPreAuth = QuataTra.Parameters.WarnOnPreAuth;
                DalvoNo.Settings.P2Fields = QuataTra.Parameters.P2Fields;
                DalvoNo.Settings.EnableP3 = QuataTra.Parameters.EnableP3;
                DalvoNo.Settings.SwipeImmediate = QuataTra.Parameters.SwipeImmediate;
    DalvoNo.Settings.ProcessOnSwipe = QuataTra.Parameters.ProcessOnSwipe;
    DalvoNo.Settings.SuppressAcceptedDialog = QuataTra.Parameters.SuppressAcceptedDialog;
    DalvoNo.Settings.DisableCashback = QuataTra.Parameters.DisableCashback;
    DalvoNo.Settings.AllowAccountLookup = QuataTra.Parameters.AllowAccountLookup;
    DalvoNo.Settings.AllowTokenization = QuataTra.Parameters.AllowTokenization;
    DalvoNo.Settings.TaxRequired = QuataTra.Parameters.TaxRequired;
    DalvoNo.Settings.EnableGiftCardManager = QuataTra.Parameters.EnableGiftCardManager;
    DalvoNo.Settings.EnableP3 = QuataTra.Parameters.EnableP3;
    DalvoNo.Settings.EnableRecur = QuataTra.Parameters.EnableRecur;
    DalvoNo.Settings.EnableEBT = QuataTra.Parameters.EnableEBT;
    DalvoNo.Settings.EnableFSA = QuataTra.Parameters.EnableFSA;
    DalvoNo.Settings.RequireGiftCardActivationSwipe = QuataTra.Parameters.RequireGiftCardActivationSwipe;
    DalvoNo.Settings.HideAddressGroup = QuataTra.Parameters.HideAddressGroup;
    DalvoNo.Settings.HideIdGroup = QuataTra.Parameters.HideIdGroup;
    DalvoNo.Settings.HideVacGroup = QuataTra.Parameters.HideVacGroup;
    DalvoNo.Settings.DisableKeyedMasking = QuataTra.Parameters.DisableKeyedMasking;
    DalvoNo.Settings.DisableKeyedEntry = QuataTra.Parameters.DisableKeyedEntry;
    DalvoNo.Settings.DefaultFCProductCode = QuataTra.Parameters.DefaultFCProductCode;
    DalvoNo.Settings.MerchantIndustry = QuataTra.Parameters.MerchantIndustry;
    DalvoNo.Settings.ConfigPassword = QuataTra.Parameters.ConfigPassword;
    DalvoNo.Settings.RequireSignature = QuataTra.Parameters.RequireSignature;
    DalvoNo.Settings.MerchantName = QuataTra.Parameters.MerchantName;
    DalvoNo.Settings.MerchantAddress = QuataTra.Parameters.MerchantAddress;
                // The CityStateZip parameter is stored in the setting named MerchantCity.
                DalvoNo.Settings.MerchantCity = QuataTra.Parameters.MerchantCityStateZip;
                DalvoNo.Settings.MerchantPhone = QuataTra.Parameters.MerchantPhone;
    DalvoNo.Settings.AutoPrintReceipt = QuataTra.Parameters.AutoPrintReceipt;
    DalvoNo.Settings.ReceiptCopies = QuataTra.Parameters.ReceiptCopies;
    DalvoNo.Settings.ReceiptCopies2 = QuataTra.Parameters.ReceiptCopies2;
    DalvoNo.Settings.ReceiptText = QuataTra.Parameters.ReceiptText;
    DalvoNo.Settings.ACHTerminalCity = QuataTra.Parameters.ACHTerminalCity;
    DalvoNo.Settings.ACHTerminalState = QuataTra.Parameters.ACHTerminalState;
    DalvoNo.Settings.ACHMethod = QuataTra.Parameters.ACHMethod;
    DalvoNo.Settings.SECCode = QuataTra.Parameters.SECCode;
                // The parameter's Enabled-suffixed name maps to the shorter setting name.
                DalvoNo.Settings.ACHVerification = QuataTra.Parameters.ACHVerificationEnabled;

                // Key Factor Overrides
                DalvoNo.Settings.EnableCvvOverride = QuataTra.Parameters.EnableCvvOverride;
                DalvoNo.Settings.EnableAvsOverride = QuataTra.Parameters.EnableAvsOverride;
                DalvoNo.Settings.AvsCvvForceVoid = QuataTra.Parameters.AvsCvvForceVoid;
                DalvoNo.Settings.AvsLevel = QuataTra.Parameters.AvsLevel;
                // The value is carried over as a number of minutes, as the name states, with no
                // conversion here.
                DalvoNo.Settings.AvsCvvOverrideMinutes = QuataTra.Parameters.AvsCvvOverrideMinutes;

                SaveHardwareSettings();
    }

    /// <summary>
    /// Assigns the card reader, check scanner, signature pad, credit app and update-check values,
    /// then saves. Because Save runs last, calling this alone also persists any other settings
    /// already assigned.
    /// </summary>
    public void SaveHardwareSettings()
    {
      DalvoNo.Settings.CardReader = QuataTra.Parameters.CardReader;
      DalvoNo.Settings.CheckScanner = QuataTra.Parameters.CheckScanner;
                DalvoNo.Settings.SignaturePad = QuataTra.Parameters.SignaturePad;
      DalvoNo.Settings.CreditAppPopupProvider = QuataTra.Parameters.CreditAppPopupProvider;
      DalvoNo.Settings.AutoPrintTerms = QuataTra.Parameters.AutoPrintTerms;
      DalvoNo.Settings.AutoPrintTermsPrinter = QuataTra.Parameters.AutoPrintTermsPrinter;
      DalvoNo.Settings.ApplyForCredit3 = QuataTra.Parameters.ApplyForCredit3;
      DalvoNo.Settings.CheckForUpdates = QuataTra.Parameters.CheckForUpdates;
      DalvoNo.Settings.CheckForUpdateInterval = QuataTra.Parameters.CheckForUpdateInterval;

                DalvoNo.Settings.Save();
    }

  /// <summary>
  /// btnCancel is also the form's CancelButton and has DialogResult Cancel set, so Escape leads
  /// here as well and the dialog returns Cancel.
  /// </summary>
  private void btnCancel_Click(object sender, EventArgs e)
  {
    DialogResult = DialogResult.Cancel;
    Close();
  }

  /// <summary>
  /// Disposes the designer component container when one was created, then the base form.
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
  /// Designer layout. The selector is owner-drawn with 30-pixel items and sits beside the card
  /// area. OK and Cancel are placed in a bottom-right table. Load and Shown are wired here, which
  /// is what starts panel building and the password check.
  /// </summary>
  private void InitializeComponent()
  {
    TableLayoutPanel1 = new TableLayoutPanel();
    btnOk = new Button();
    btnCancel = new Button();
    lblVersion = new Label();
    cardLayout = new CardLayout();
    itemSelector = new ItemSelector();
    TableLayoutPanel1.SuspendLayout();
    SuspendLayout();

    // TableLayoutPanel1
    TableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    TableLayoutPanel1.ColumnCount = 2;
    TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
    TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
    TableLayoutPanel1.Controls.Add(btnOk, 0, 0);
    TableLayoutPanel1.Controls.Add(btnCancel, 1, 0);
    TableLayoutPanel1.Location = new Point(442, 476);
    TableLayoutPanel1.Name = "TableLayoutPanel1";
    TableLayoutPanel1.RowCount = 1;
    TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
    TableLayoutPanel1.Size = new Size(147, 32);
    TableLayoutPanel1.TabIndex = 2;

    // btnOk
    btnOk.Anchor = AnchorStyles.None;
    btnOk.Location = new Point(3, 4);
    btnOk.Name = "btnOk";
    btnOk.Size = new Size(67, 23);
    btnOk.TabIndex = 0;
    btnOk.Text = "OK";
    btnOk.UseVisualStyleBackColor = true;
    btnOk.Click += btnOk_Click;

    // btnCancel
    btnCancel.Anchor = AnchorStyles.None;
    btnCancel.DialogResult = DialogResult.Cancel;
    btnCancel.Location = new Point(76, 4);
    btnCancel.Name = "btnCancel";
    btnCancel.Size = new Size(67, 23);
    btnCancel.TabIndex = 1;
    btnCancel.Text = "Cancel";
    btnCancel.UseVisualStyleBackColor = true;
    btnCancel.Click += btnCancel_Click;

    // lblVersion
    lblVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
    lblVersion.AutoSize = true;
    lblVersion.ForeColor = SystemColors.GrayText;
    lblVersion.Location = new Point(12, 485);
    lblVersion.Name = "lblVersion";
    lblVersion.Size = new Size(51, 13);
    lblVersion.TabIndex = 103;
    lblVersion.Text = "#.#.##.#";

    // cardLayout
    cardLayout.AutoScroll = true;
    cardLayout.BorderStyle = BorderStyle.FixedSingle;
    cardLayout.Location = new Point(161, 12);
    cardLayout.Name = "cardLayout";
    cardLayout.Size = new Size(431, 458);
    cardLayout.TabIndex = 1;

    // itemSelector
    itemSelector.DrawMode = DrawMode.OwnerDrawVariable;
    itemSelector.FormattingEnabled = true;
    itemSelector.ItemHeight = 30;
    itemSelector.Location = new Point(12, 12);
    itemSelector.Name = "itemSelector";
    itemSelector.Size = new Size(142, 458);
    itemSelector.TabIndex = 0;

    // ConfigDlg
    AcceptButton = btnOk;
    AutoScaleDimensions = new SizeF(6F, 13F);
    AutoScaleMode = AutoScaleMode.Font;
    CancelButton = btnCancel;
    ClientSize = new Size(601, 513);
    Controls.Add(cardLayout);
    Controls.Add(itemSelector);
    Controls.Add(lblVersion);
    Controls.Add(TableLayoutPanel1);
    FormBorderStyle = FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "ConfigDlg";
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    Text = "Configuration";
    Load += ConfigDlg_Load;
    Shown += ConfigDlg_Shown;
    TableLayoutPanel1.ResumeLayout(false);
    ResumeLayout(false);
    PerformLayout();
  }
}
}
