using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web.Services.Protocols;

using IxtaNia.Axiom;
using IxtaNia.Axiom.Data;

namespace IxtaNia
{
    /// <summary>
    /// Settings for the ATS SecurePost application.
    /// </summary>
    internal sealed class DalvoNo
    {
        /// <summary>
        /// This Application's version
        /// </summary>
        public static readonly Version VersionNumber = new Version(FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);

        /// <summary>
        /// Whether this process runs as 64-bit, which picks the 64-bit dialog and device drivers.
        /// </summary>
        public static bool RunningAs64Process
        {
            get { return Environment.Is64BitProcess; }
        }
        
        /// <summary>
        /// The singleton
        /// </summary>
        private static readonly DalvoNo instance = new DalvoNo();

        /// <summary>
        /// Setting Key/Value Pairs
        /// </summary>
        private Dictionary<string, string> m_Settings;

        /// <summary>
        /// The full path of settings.xml
        /// </summary>
        private string m_sSettingsFilename;

        /// <summary>
        /// Faiover Time Max
        /// </summary>
        private const int FAILOVER_MAX_MINUTES = 720; // 12 hours.
        /// <summary>
        /// The Primary Trans Domain
        /// </summary>
        private const string TRANS_DOMAIN = "trans.gateway.example";
        /// <summary>
        /// The secondary Trans Domain for Staging/Test
        /// </summary>
        private const string STAGING_DOMAIN = "staging.gateway.example";
        /// <summary>
        /// The domain to use for Failover
        /// </summary>
        private const string FAILOVER_DOMAIN = "failover.gateway.example";
        /// <summary>
        /// The root node name for settings.xml
        /// </summary>
        private const string SETTINGS_NODE = "IxtaNia";
        /// <summary>
        /// The AppData Sub-Directory for %AppData%
        /// </summary>
        internal const string APPDATA_SUBDIR = "Ixbera\\IxtaNia\\";

        /// <summary>
        /// Instantiation Constructor.  Intentionally set to private to enforce singleton pattern
        /// </summary>
        private DalvoNo()
        {
            // Set settings filename.
            string appDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APPDATA_SUBDIR);
            string settingsFileName = "settings.xml";
            // The file lives in the user's roaming AppData under APPDATA_SUBDIR. Nothing here
            // creates the folder.
            m_sSettingsFilename = System.IO.Path.Combine(appDir, settingsFileName);
            m_Settings = new Dictionary<string, string>();
        }

        /// <summary>
        /// The singleton instance. Intentionally set to readonly to enforce singleton pattern.
        /// </summary>
        public static DalvoNo Settings
        {
            // The instance is created during static initialization and does no file I/O. Load must
            // be called before the settings hold values from the file.
            get { return instance; }
        }

   
        #region General Settings

        /// <summary>
        /// 1.5.31: A setting for pre-entering ATS ID (which requires restarting the app instead of using the shift+alt+s shortcut)
        /// </summary>
        public string ATSID
        {
            get { return Item("ATSID"); }
            set { m_Settings["ATSID"] = value; }
        }

        /// <summary>
        /// 1.5.31: A setting for pre-entering ATS SubId (which requires restarting the app instead of using the shift+alt+s shortcut)
        /// </summary>
        public string ATSSubID
        {
            get { return Item("ATSSubID"); }
            set { m_Settings["ATSSubID"] = value; }
        }

        /// <summary>
        /// 1.5.74: A setting for pre-entering Merchant PIN (which requires restarting the app instead of using the shift+alt+s shortcut)
        /// </summary>
        public string MerchantPIN
        {
            get { return Item("MerchantPIN"); }
            set { m_Settings["MerchantPIN"] = value; }
        }

        /// <summary>
        /// The service URL.
        /// </summary>
        public string URL
        {
            get { return Item("URL"); }
            set { m_Settings["URL"] = value; }
        }

        /// <summary>
        /// The ACH amount threshold above which a driver's license number is required (-1 = not set).
        /// </summary>
        public decimal ACHDLNumReqThreshold
        {
            get { return AsDecimal("ACHDLNumReqThreshold", -1); }
            // Any negative value is stored as -1, which the getter's default also reads as "not
            // set".
            set { m_Settings["ACHDLNumReqThreshold"] = (value < 0 ? -1m : value).ToString(); }
        }

        /// <summary>
        /// ACH Method.
        /// </summary>
        public string ACHMethod
        {
            get { return Item("ACHMethod"); }
            set { m_Settings["ACHMethod"] = value; }
        }

        /// <summary>
        /// ACH Terminal City.
        /// </summary>
        public string ACHTerminalCity
        {
            get { return Item("ACHTerminalCity"); }
            set { m_Settings["ACHTerminalCity"] = value; }
        }

        /// <summary>
        /// ACH Terminal State.
        /// </summary>
        public string ACHTerminalState
        {
            get { return Item("ACHTerminalState"); }
            set { m_Settings["ACHTerminalState"] = value; }
        }

        /// <summary>
        /// Whether to use ACH Verification.
        /// </summary>
        public bool ACHVerification
        {
            get { return AsBool("ACHVerification"); }
            set { m_Settings["ACHVerification"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Whether to Allow Account Lookup.
        /// </summary>
        public bool AllowAccountLookup
        {
            get { return AsBool("AllowAccountLookup"); }
            set { m_Settings["AllowAccountLookup"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Whether to Allow Debit Payments
        /// </summary>
        public bool AllowDebit { get { return IxtaNia.CardIdTypes.HasDebitPaymentType(); } }

        /// <summary>
        /// Whether or not to Allow Mouse/Phone Signature
        /// </summary>
        public bool AllowMousePhoneSig
        {
            get { return AsBool("AllowMousePhoneSig"); }
            set { m_Settings["AllowMousePhoneSig"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Whether to AllowPartialQuasadex
        /// </summary>
        public bool AllowPartialQUASADEX 
        { 
            get { return AsBool("AllowPartialQUASADEX");  }
            set { m_Settings["AllowPartialQUASADEX"] = BoolToSettingStr(value); } 
        }
        
        /// <summary>
        /// 1.5.92 Allow tokenization of GenericTender Card sale
        /// </summary>
        public bool AllowTokenization
        {
            get { return AsBool("AllowTokenization"); }
            set { m_Settings["AllowTokenization"] = BoolToSettingStr(value);  }
        }
        
        /// <summary>
        /// Whether to always pop up the Credit Selection dialog, regardless of merchant settings.
        /// </summary>
        public bool AlwaysUseCreditAppSelect 
        { 
            get { return AsBool("AlwaysUseCreditAppSelect"); }
            set { m_Settings["AlwaysUseCreditAppSelect"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Whether or not to Apply For Credit3(Terms12/Terms9/Terms3).
        /// Allow the user to select initial Credit App.
        /// </summary>
        public bool ApplyForCredit3 
        { 
            get { return AsBool("ApplyForCredit3"); }
            set { m_Settings["ApplyForCredit3"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Whether to Auto Print Receipt.
        /// </summary>
        public bool AutoPrintReceipt 
        { 
            get { return AsBool("AutoPrintReceipt"); }
            set { m_Settings["AutoPrintReceipt"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Whether to Auto Print Terms and Conditions.
        /// </summary>
        public bool AutoPrintTerms 
        {
            get { return AsBool("AutoPrintTerms"); } 
            set { m_Settings["AutoPrintTerms"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Printer to Use to Auto Print Terms and Conditions.
        /// </summary>
        public string AutoPrintTermsPrinter 
        { 
            get { return Item("AutoPrintTermsPrinter"); }
            set { m_Settings["AutoPrintTermsPrinter"] = value; }
        }

        /// <summary>
        /// The time of the last AutoUpdate Check check
        /// </summary>
        public DateTime AutoUpdateChecked
        {
            get { return AsDateTime("AutoUpdateChecked"); }
            set { m_Settings["AutoUpdateChecked"] = DateTimeToSettingStr(value); }
        }

        /// <summary>
        /// When to next remind the user
        /// </summary>
        public DateTime AutoUpdateReminder
        {
            get { return AsDateTime("AutoUpdateReminder"); }
            set { m_Settings["AutoUpdateReminder"] = DateTimeToSettingStr(value); }
        }

        /// <summary>
        /// The time of the next autoupdate check
        /// </summary>
        public DateTime AutoUpdateRun
        {
            get { return AsDateTime("AutoUpdateRun"); }
            set { m_Settings["AutoUpdateRun"] = DateTimeToSettingStr(value); }
        }

        /// <summary>
        /// Default for the LORVALIN promotion.
        /// </summary>
        public bool LORVALINPromoDefault
        {
            get { return AsBool("LORVALINPromoDefault"); }
        }

        /// <summary>
        /// Whether Card Present is selected by default.
        /// </summary>
        public bool CardPresentDefault
        {
            get { return AsBool("CardPresentDefault"); }
            set { m_Settings["CardPresentDefault"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// All CreditCardIds Types in a List (CreditCardId #1)
        /// </summary>
        public List<CardIdType> CardIdTypes { get; internal set; }

        /// <summary>
        /// Card Reader.
        /// </summary>
        public string CardReader 
        { 
            get { return Item("CardReader"); }
            set { m_Settings["CardReader"] = value; } 
        }

        /// <summary>
        /// The minimum days between checks for an update
        /// </summary>
        public short CheckForUpdateInterval
        {
            get { return AsShort("CheckForUpdateInterval", 7); }
            set { SetShort("CheckForUpdateInterval", value, 1, 99); }
        }

        /// <summary>
        /// Whether or not to check for an updated version.
        /// </summary>
        public bool CheckForUpdates
        {
            get { return AsBool("CheckForUpdates"); }
            set { m_Settings["CheckForUpdates"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Check Scanner
        /// </summary>
        public string CheckScanner 
        { 
            get { return Item("CheckScanner"); }
            set { m_Settings["CheckScanner"] = value; }
        }

        /// <summary>
        /// All CreditApplication Processors in a Dictionary. (CreditApp #16)
        /// </summary>
        public CreditApplicationProcessors CreditApplicationProcessors { get; internal set; }

        /// <summary>
        /// Whether to pop up the Credit App selection.
        /// </summary>
        [Obsolete("Use MerchantInfo.CreditFacilityPopup")]
        public bool CreditAppPopup
        {
            get { return AsBool("CreditAppPopup"); }
            private set { m_Settings["CreditAppPopup"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Whether an associate id is required for the Credit App.
        /// </summary>
        [Obsolete("Use MerchantInfo.RequireAssociateId")]
        public bool CreditAppAssociateIdRequired
        {
            get { return AsBool("CreditAppAssociateIdReq"); }
            private set { m_Settings["CreditAppAssociateIdReq"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// The amount for the Credit App popup.
        /// </summary>
        [Obsolete("Use MerchantInfo.CreditFacilityPopupAmount")]
        public decimal CreditAppPopupAmount
        {
            get { return AsDecimal("CreditAppPopupAmount"); }
            // Negative amounts are stored as 0.
            private set { m_Settings["CreditAppPopupAmount"] = Math.Max(0m, value).ToString(); }
        }

        /// <summary>
        /// Default Credit Application Popup Provider
        /// </summary>
        public string CreditAppPopupProvider 
        { 
            get { return Item("CreditAppPopupProvider"); } 
            set { m_Settings["CreditAppPopupProvider"] = value; }
        }

        /// <summary>
        /// All CustomerTypes Types in a List (CustomerCode #7)
        /// </summary>
        public List<CustomerType> CustomerTypes { get; internal set; }

        /// <summary>
        /// Default FC Product Code
        /// </summary>
        public string DefaultFCProductCode 
        { 
            get { return Item("DefaultFCProductCode"); }
            set { m_Settings["DefaultFCProductCode"] = value; }
        }

        /// <summary>
        /// Default Receipt Printer.
        /// </summary>
        public string DefaultReceiptPrinter 
        { 
            get { return Item("DefaultReceiptPrinter"); }
            set { m_Settings["DefaultReceiptPrinter"] = value; }
        }

        /// <summary>
        /// The Device ID for this Device
        /// </summary>
        public string DeviceId { get; private set; }

        /// <summary>
        /// Disable Cashback option for P2 terminals.
        /// </summary>
        public bool DisableCashback 
        { 
            get { return AsBool("DisableCashback");  }
            set { m_Settings["DisableCashback"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Disable CreditCardId entry masking.
        /// </summary>
        public bool DisableKeyedMasking 
        { 
            get { return AsBool("DisableKeyedMasking"); }
            set { m_Settings["DisableKeyedMasking"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Disable CreditCardId manual entry - 1.5.12.
        /// </summary>
        public bool DisableKeyedEntry
        {
            get { return AsBool("DisableKeyedEntry"); }
            set { m_Settings["DisableKeyedEntry"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Enable EBT
        /// </summary>
        public bool EnableEBT 
        { 
            get { return AsBool("EnableEBT"); }
            set { m_Settings["EnableEBT"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Enable FSA
        /// </summary>
        public bool EnableFSA 
        { 
            get { return AsBool("EnableFSA"); }
            set { m_Settings["EnableFSA"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Enable use of GiftCard CardIdTypes.
        /// </summary>
        public bool EnableGiftCardManager 
        { 
            get { return AsBool("EnableGiftCardManager"); }
            set { m_Settings["EnableGiftCardManager"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Enable Prepaid Processing.
        /// </summary>
        public bool EnableP3 
        { 
            get { return AsBool("EnableP3"); }
            set { m_Settings["EnableP3"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Enable "Subscription" Recurring Payment Selection.
        /// </summary>
        public bool EnableRecur 
        { 
            get { return AsBool("EnableRecur"); }
            set { m_Settings["EnableRecur"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Whether to fail over to secondary processed.
        /// </summary>
        public bool Failover { get; set; }

        /// <summary>
        /// Hide Address Group.
        /// </summary>
        public bool HideAddressGroup 
        { 
            get { return AsBool("HideAddressGroup"); }
            set { m_Settings["HideAddressGroup"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Whether or not to hide the ID group of fields from keyed entry screen.
        /// </summary>
        public bool HideIdGroup 
        { 
            get { return AsBool("HideIdGroup"); }
            set { m_Settings["HideIdGroup"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Whether or not to hide the VAC group of fields from keyed entry screen.
        /// </summary>
        public bool HideVacGroup
        {
            get { return AsBool("HideVacGroup"); }
            set { m_Settings["HideVacGroup"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Use the integrated PartnerService Loyalty controls instead of the legacy/deprecated single sale loyalty
        /// implementation that used Loyalty Code/ID.
        /// </summary>
        public bool IntegratedLoyalty 
        { 
            get { return AsBool("IntegratedLoyalty"); }
            set { m_Settings["IntegratedLoyalty"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// 0 = Disable Logging.
        /// 1 = Log to Fusebox.
        /// 2 = Log to Text File.
        /// </summary>
        public short Logging
        {
            get { return AsShort("Logging", 0); }
            set { SetShort("Logging", value, 0, 2); }
        }

        /// <summary>
        /// Log Parameters.
        /// </summary>
        public bool LogParams 
        { 
            get { return AsBool("LogParams"); }
            set { m_Settings["LogParams"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Log Results.
        /// </summary>
        public bool LogResults 
        { 
            get { return AsBool("LogResults"); }
            set { m_Settings["LogResults"] = BoolToSettingStr(value); } 
        }
     
        /// <summary>
        /// Merchant Address.
        /// </summary>
        public string MerchantAddress 
        { 
            get { return Item("MerchantAddress"); }
            set { m_Settings["MerchantAddress"] = value; } 
        }

        /// <summary>
        /// Merchant City.
        /// </summary>
        public string MerchantCity 
        { 
            get { return Item("MerchantCity"); } 
            set { m_Settings["MerchantCity"] = value; }
        }

        /// <summary>
        /// Defines the Industry for the Merchant Account.
        /// </summary>
        public string MerchantIndustry 
        { 
            get
            {
                return Item("MerchantIndustry");
            }

            set
            {
                // A value already in MerchantIndustries.All is stored as given. Anything else is
                // passed through MerchantIndustries.Interpret before it is stored.
                bool isValid = Array.IndexOf(MerchantIndustries.All, value) >= 0;
                if (isValid)
                {
                    m_Settings["MerchantIndustry"] = value;
                }
                else
                {
                    // Convert the provided value to a valid value.
                    m_Settings["MerchantIndustry"] = MerchantIndustries.Interpret(value);
                }
            }
        }

        /// <summary>
        /// Merchant Name
        /// </summary>
        public string MerchantName 
        { 
            get { return Item("MerchantName"); }
            set { m_Settings["MerchantName"] = value; } 
        }

        /// <summary>
        /// Merchant Phone.
        /// </summary>
        public string MerchantPhone 
        { 
            get { return Item("MerchantPhone"); } 
            set { m_Settings["MerchantPhone"] = value; }
        }

        /// <summary>
        /// The merchant's receipt e-mail information.
        /// </summary>
        public EmailInfo MerchantReceiptEmailInfo
        {
            get { return MerchantInfo.ReceiptEmail; }
        }

        /// <summary>
        /// The merchant's terms e-mail information.
        /// </summary>
        public EmailInfo MerchantTermsEmailInfo
        {
            get { return MerchantInfo.TermsEmail; }
        }
      
        /// <summary>
        /// Currently only applicable to TouchScreen Prompting - allow collection of Phone2 (My Business Phone).
        /// </summary>
        public bool P2Fields 
        { 
            get { return AsBool("P2Fields"); }
            set { m_Settings["P2Fields"] = BoolToSettingStr(value); } 
        }
                
        /// <summary>
        /// Whether to start processing when the card is swiped from bootscreen
        /// </summary>
        public bool ProcessOnSwipe 
        { 
            get { return AsBool("ProcessOnSwipe"); }
            set { m_Settings["ProcessOnSwipe"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Whether to confirm No Interest for 12 month transactions.
        /// </summary>
        public bool Confirm12NoInterest 
        { 
            get { return MerchantInfo.Confirm12NoInterest; }
        }

        /// <summary>
        /// Prompt to print customer receipt after each sale completion
        /// </summary>
        public bool PromptCustomerReceipt 
        { 
            get { return AsBool("PromptCustomerReceipt");  }
            set { m_Settings["PromptCustomerReceipt"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Prompt for Payment Method containing main view Debit Button and list
        /// </summary>
        public bool PromptForPaymentMethod 
        { 
            get { return AsBool("PromptForPaymentMethod"); }
            set { m_Settings["PromptForPaymentMethod"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// When a pre-authorization (vs. sale) is executed, provides a confirmation message before proceeding.
        /// </summary>
        public bool WarnOnPreAuth
        {
            get { return AsBool("WarnOnPreAuth"); }
            set { m_Settings["WarnOnPreAuth"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// The number of receipt copies.
        /// </summary>
        public short ReceiptCopies 
        { 
            get { return AsShort("ReceiptCopies", 1); }
            set { SetShort("ReceiptCopies", value, 1); }
        }

        /// <summary>
        /// Indicates whether to Print more than one copy of the receipts
        /// </summary>
        public bool ReceiptCopies2 
        { 
            get { return AsBool("ReceiptCopies2"); }
            set { m_Settings["ReceiptCopies2"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Receipt Text.
        /// </summary>
        public string ReceiptText 
        { 
            get { return Item("ReceiptText");  }
            set { m_Settings["ReceiptText"] = value;  }
        }
        
        /// <summary>
        /// Require Merchant to Swipe and Initialize gift card from payment screen sale.
        /// </summary>
        public bool RequireGiftCardActivationSwipe 
        { 
            get { return AsBool("RequireGiftCardActivationSwipe"); }
            set { m_Settings["RequireGiftCardActivationSwipe"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Resize Return Image.
        /// </summary>
        public bool ResizeReturnImage 
        { 
            get { return AsBool("ResizeReturnImage"); }
            set { m_Settings["ResizeReturnImage"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Require Customer Signature.
        /// </summary>
        public bool RequireSignature 
        { 
            get { return AsBool("RequireSignature"); }
            set { m_Settings["RequireSignature"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Scan Immediately.
        /// </summary>
        public bool ScanImmediate 
        { 
            get { return AsBool("ScanImmediate"); }
            set { m_Settings["ScanImmediate"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// ACH SEC Code.
        /// </summary>
        public string SECCode 
        { 
            get { return Item("SECCode"); }
            set { m_Settings["SECCode"] = value; } 
        }

        /// <summary>
        /// Show the EBT Tab in the configuration screen
        /// </summary>
        public bool ShowEBTConfig 
        { 
            get { return AsBool("ShowEBTConfig"); } 
            set { m_Settings["ShowEBTConfig"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Show the FSA Tab in the configuration screen
        /// </summary>
        public bool ShowFSAConfig 
        { 
            get { return AsBool("ShowFSAConfig"); }
            set { m_Settings["ShowFSAConfig"] = BoolToSettingStr(value); } 
        }
        
        /// <summary>
        /// Signature Pad.
        /// </summary>
        public string SignaturePad 
        { 
            get { return Item("SignaturePad"); } 
            set { m_Settings["SignaturePad"] = value; } 
        }

        /// <summary>
        /// Optional Soap Reporting Key
        /// </summary>
        public string SoapReportingKey 
        { 
            get { return Item("SoapReportingKey"); }
            set { m_Settings["SoapReportingKey"] = value; }
        }

        /// <summary>
        /// Whether to use the staging services.
        /// </summary>
        public bool Staging
        {
            get { return AsBool("Staging"); }
            set { m_Settings["Staging"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Suppress Process Completion Dialog.
        /// </summary>
        public bool SuppressAcceptedDialog 
        {
            get { return AsBool("SuppressAcceptedDialog");  }
            set { m_Settings["SuppressAcceptedDialog"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Swipe Immediately.
        /// </summary>
        public bool SwipeImmediate 
        { 
            get { return AsBool("SwipeImmediate"); }
            set { m_Settings["SwipeImmediate"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Tax Required.
        /// </summary>
        public bool TaxRequired 
        { 
            get { return AsBool("TaxRequired"); }
            set { m_Settings["TaxRequired"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Last Synchronized with the terminal.
        /// </summary>
        public DateTime TerminalSync 
        { 
            get { return AsDateTime("TerminalSync"); }
            set { m_Settings["TerminalSync"] = DateTimeToSettingStr(value); } 
        }

        /// <summary>
        /// TripleDES Key.
        /// </summary>
        public string TripleDesKey 
        { 
            get { return Item("TripleDesKey"); }
            set { m_Settings["TripleDesKey"] = value; }
        }

        /// <summary>
        /// Truncate Image Association Data.
        /// </summary>
        public bool TruncateIAD 
        { 
            get { return AsBool("TruncateIAD"); }
            set { m_Settings["TruncateIAD"] = BoolToSettingStr(value); } 
        }

        /// <summary>
        /// Configuration password.
        /// </summary>
        public string ConfigPassword
        {
            // The password is stored under the key "EnableCreditPc", so renaming the key would
            // lose passwords already saved.
            get { return Item("EnableCreditPc"); }
            set { m_Settings["EnableCreditPc"] = value; }
        }

        // new avs/cvv settings;
        /// <summary>
        /// Enable CVV based auto/force void setting - 1.5.13.9.
        /// </summary>
        public bool EnableCvvOverride
        {
            get { return AsBool("EnableCvvOverride"); }
            set { m_Settings["EnableCvvOverride"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Enable AVS based auto/force void setting - 1.5.28.
        /// </summary>
        public bool EnableAvsOverride
        {
            get { return AsBool("EnableAvsOverride"); }
            set { m_Settings["EnableAvsOverride"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Force auto void of the force override.
        /// </summary>
        public bool AvsCvvForceVoid
        {
            get { return AsBool("AvsCvvForceVoid"); }
            set { m_Settings["AvsCvvForceVoid"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Which AVS detail is used for the "accept" comparison (minimum 1).
        /// </summary>
        public short AvsLevel
        {
            get { return AsShort("AvsLevel"); }
            set { SetShort("AvsLevel", value, 1); }
        }

        /// <summary>
        /// The AVS/CVV override time in minutes (minimum 1).
        /// </summary>
        public short AvsCvvOverrideMinutes
        {
            get { return AsShort("AvsCvvOverrideMinutes"); }
            set { SetShort("AvsCvvOverrideMinutes", value, 1); }
        }

        // CreditApp Behaviors
        /// <summary>
        /// Whether to use CreditApp
        /// </summary>
        public bool UseCreditFacility
        {
            get { return AsBool("UseCreditFacility"); }
            set { m_Settings["UseCreditFacility"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Default Credit Application Provider Tier One
        /// </summary>
        [Obsolete("Use MerchantInfo.DefaultTierOne")]
        public string Tier1CreditApp
        {
            get { return Item("Tier1CreditApp"); }
            private set { m_Settings["Tier1CreditApp"] = value; }
        }

        /// <summary>
        /// Default Credit Application Provider Tier Two
        /// </summary>
        [Obsolete("Use MerchantInfo.DefaultTierTwo")]
        public string Tier2CreditApp
        {
            get { return Item("Tier2CreditApp"); }
            private set { m_Settings["Tier2CreditApp"] = value; }
        }

        /// <summary>
        /// Default Credit Application Provider Tier Three
        /// </summary>
        [Obsolete("Use MerchantInfo.DefaultTierThree")]
        public string Tier3CreditApp
        {
            get { return Item("Tier3CreditApp"); }
            private set { m_Settings["Tier3CreditApp"] = value;  }
        }        

        /// <summary>
        /// If Tier2/Tier3 App Not Accepted, Allow Pop-up of Tier1App
        /// </summary>      
        [Obsolete("Use MerchantInfo.PopupTierOneOnlyFlag")]
        public bool Tier1PopupOnly
        {
            get { return AsBool("Tier1PopupOnly"); }
            private set { m_Settings["Tier1PopupOnly"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Gets whether or not the merchant is valid
        /// </summary>
        public bool ValidMerchant { get; set; }

        /// <summary>
        /// Version number
        /// </summary>
        public static string Version
        {
            get { return String.Format("{0} - ", VersionNumber) + (!String.IsNullOrEmpty(QuataTra.Parameters.ATSID) ? QuataTra.Parameters.ATSID : "(Unknown)")
                                                                + (!String.IsNullOrEmpty(QuataTra.Parameters.GALVEFENSubID) ? "/" + QuataTra.Parameters.GALVEFENSubID : String.Empty); }
        }


        #endregion

        #region GoodYear Section

        // Goodyear (1.0.35) -- 1.0.86
        /// <summary>
        /// The Minimum Dollar Amount Required before Goodyear is Allowed for 12 months/No Interest.
        /// </summary>
        [Obsolete("Use MerchantInfo.GoodyearMinAmount12")]
        public short LegacyGoodyearMinAmount12
        {
            get { return AsShort("GoodyearMinAmount12"); } 
            private set { SetShort("GoodyearMinAmount12", value, 0, 2000); }
        }

        // (1.0.35) -- 1.0.86
        /// <summary>
        /// The Minimum Dollar Amount Required before Big O Tires is Allowed for 12 months/No Interest
        /// </summary>
        [Obsolete("Use MerchantInfo.BigOTiresMinAmount12")]
        public short LegacyBigOTiresMinAmount12 
        { 
            get { return AsShort("BigOTiresMinAmount12"); }
            private set { SetShort("BigOTiresMinAmount12", value, 0, 2000); }
        }

        /// <summary>
        /// Whether to automatically show the quick screen.
        /// </summary>
        [Obsolete("Use MerchantInfo.AutoQuickScreen")]
        public bool LegacyAutoQuickScreen
        {
            get { return AsBool("AutoQuickScreen"); }
            private set { m_Settings["AutoQuickScreen"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Whether to bypass LORVALIN terms printing. Always false.
        /// </summary>
        [Obsolete("LORVALIN requires email or print (1.5.30).")]
        public bool BypassLORVALINTermsPrinting
        {
            // The getter always returns false. The setter still writes the key, so it stays in the
            // saved file.
            get { return false; }
            set { m_Settings["BypassLORVALINTermsPrinting"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Whether to show the quick screen decline.
        /// </summary>
        [Obsolete("Use MerchantInfo.ShowQuickScreenDecline")]
        public bool LegacyShowQuickScreenDecline
        {
            get { return AsBool("ShowQuickScreenDecline"); }
            private set { m_Settings["ShowQuickScreenDecline"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Whether to disable the 12 month terms.
        /// </summary>
        [Obsolete("Use MerchantInfo.DisableTwelveMonths")]
        public bool DisableTerms12
        {
            get { return AsBool("DisableTerms12"); }
            private set { m_Settings["DisableTerms12"] = BoolToSettingStr(value); }
        }

        /// <summary>
        /// Displays the Confirm No Interest message for 12mo transactions before a credit
        /// application is submitted.
        /// </summary>
        [Obsolete("Use MerchantInfo.Confirm12NoInterest")]
        public bool ConfirmTerms12
        {
            get { return AsBool("ConfirmTerms12"); }
            private set { m_Settings["ConfirmTerms12"] = BoolToSettingStr(value); }
        }
        #endregion

        #region Add-On Product Section
        /// <summary>
        /// 1.5.13: The add-on product offered at sale completion.
        /// </summary>
        public AddOnProduct AddOnProduct { get; set; }

        /// <summary>
        /// Retail Rate of the Add on product
        /// </summary>
        public decimal AddOnProductRate
        {
            get
            {
                // Only the first term rate is used. decimal.Parse throws if RetailRate is not
                // numeric. The result is 0 when there is no product or it has no rates.
                return AddOnProduct != null && AddOnProduct.TermRates != null && AddOnProduct.TermRates.Count > 0
                    ? decimal.Parse(Settings.AddOnProduct.TermRates[0].RetailRate)
                    : 0;
            }
        }

        #region New Tiered Credit Application Logic

        /// <summary>
        /// Whether the credit facility selection pops up.
        /// </summary>
        public bool CreditFacilityPopup
        {
            get
            {
                return MerchantInfo.CreditFacilityPopup;
            }
        }

        /// <summary>
        /// The credit facility popup amount.
        /// </summary>
        public decimal CreditFacilityPopupAmount
        {
            get
            {
                return MerchantInfo.CreditFacilityPopupAmount;
            }
        }

        /// <summary>
        /// Whether only the Tier 1 Credit Facility pops up.
        /// </summary>
        public bool PopupTierOneOnlyFlag
        {
            get 
            {
                return MerchantInfo.PopupTierOneOnlyFlag;
            }
        }

        /// <summary>
        /// Whether or not to bypass the option of using a credit facility at all during the transaction.
        /// </summary>
        public bool RemoveCreditSelectScreen
        {
            get 
            {
                return MerchantInfo.RemoveCreditSelectScreen; 
            }
        }

        /// <summary>
        /// Whether or not the user is required to enter an associate Id in the credit facility screen.
        /// </summary>
        public bool RequireAssociateId
        {
            get { return MerchantInfo.RequireAssociateId; }
        }

        /// <summary>
        /// Default Credit Application Provider Tier One
        /// </summary>
        public string DefaultTierOne
        {
            get
            {
                return MerchantInfo.DefaultTierOne;
            }
        }

        /// <summary>
        /// Default Credit Application Provider Tier Two
        /// </summary>
        public string DefaultTierTwo
        {
            get
            {
                return MerchantInfo.DefaultTierTwo;
            }
        }

        /// <summary>
        /// Default Credit Application Provider Tier Three
        /// </summary>
        public string DefaultTierThree
        {
            get
            {
                return MerchantInfo.DefaultTierThree;
            }
        }

        /// <summary>
        /// Whether all Tier One credit apps are allowed.
        /// </summary>
        public bool AllowAllTier1Apps
        {
            get
            {
                return MerchantInfo.AllowAllTier1Apps;
            }
        }

        /// <summary>
        /// Whether to automatically show the quick screen.
        /// </summary>
        public bool AutoQuickScreen
        {
            get { return MerchantInfo.AutoQuickScreen; }
        }

        /// <summary>
        /// The accepted AVS results.
        /// </summary>
        public string AvsAccept
        {
            get { return MerchantInfo.AvsAccept; }
        }

        /// <summary>
        /// Whether to confirm No Interest for 9 month transactions.
        /// </summary>
        public bool Confirm9NoInterest
        {
            get { return MerchantInfo.Confirm9NoInterest; }
        }

        /// <summary>
        /// Whether the nine months option is disabled.
        /// </summary>
        public bool DisableNineMonths
        {
            get { return MerchantInfo.DisableNineMonths; }
        }

        /// <summary>
        /// Whether the twelve months option is disabled.
        /// </summary>
        public bool DisableTwelveMonths
        {
            get { return MerchantInfo.DisableTwelveMonths; }
        }

        /// <summary>
        /// The Minimum Dollar Amount Required before Goodyear is Allowed for 9 months/No Interest.
        /// </summary>
		public decimal GoodyearMinAmount9
		{
            get { return MerchantInfo.GoodyearMinAmount9; }
		}

        /// <summary>
        /// The Minimum Dollar Amount Required before Big O Tires is Allowed for 12 months/No Interest
        /// </summary>
		public decimal BigOTiresMinAmount12
		{
            get { return MerchantInfo.BigOTiresMinAmount12; }
		}

        /// <summary>
        /// The Minimum Dollar Amount Required for Goodyear on 12 month transactions.
        /// </summary>
        public decimal GoodyearMinAmount12
        {
            get { return MerchantInfo.GoodyearMinAmount12; }
        }

        /// <summary>
        /// Whether the CVV is required.
        /// </summary>
        public bool Cvv2Required
        {
            get { return MerchantInfo.Cvv2Required; }
        }

        /// <summary>
        /// Whether the CVV is required for EMV.
        /// </summary>
        public bool EmvCvv2Required
        {
            get { return MerchantInfo.EmvCvv2Required; }
        }

        /// <summary>
        /// Whether AVS is used for keyed entry.
        /// </summary>
        public bool KeyedAvs
        {
            get { return MerchantInfo.KeyedAvs; }
        }

        /// <summary>
        /// Whether the merchant is a license fee customer.
        /// </summary>
        public bool LicenseFeeCustomer
        {
            get { return MerchantInfo.LicenseFeeMerchant; }
        }

        /// <summary>
        /// Whether the OCD override is allowed.
        /// </summary>
        public bool AllowOcdOverride
        {
            get { return MerchantInfo.AllowOcdOverride; }
        }

        /// <summary>
        /// The tread loyalty amount.
        /// </summary>
        public decimal TreadLoyaltyAmount
        {
            get { return MerchantInfo.TreadLoyaltyAmount; }
        }

        /// <summary>
        /// Whether the merchant has loyalty.
        /// </summary>
        public bool HasLoyalty
        { 
            get
            {
                return MerchantInfo.HasLoyalty;
            }
        }

        /// <summary>
        /// Whether partial approval T2P is enabled.
        /// </summary>
        public bool PartialApprovalT2P
        {
            get { return MerchantInfo.PartialApprovalT2P; }
        }

        /// <summary>
        /// Whether points come with an offer.
        /// </summary>
        public bool PointsWithOfferFlag
        {
            get { return MerchantInfo.PointsWithOfferFlag; }
        }

        /// <summary>
        /// Whether to show the quick screen decline.
        /// </summary>
        public bool ShowQuickScreenDecline
        {
            get { return MerchantInfo.ShowQuickScreenDecline; }
        }

        /// <summary>
        /// Whether the merchant allows text opt-in.
        /// </summary>
        public bool TextOptIn
        {
            get { return MerchantInfo.TextOptIn; }
        }

        /// <summary>
        /// Whether Zero Interchange is enabled for the merchant.
        /// </summary>
        public bool ZeroInterchange
        {
            get { return MerchantInfo.ZeroInterchange; }
        }

        /// <summary>
        /// Whether the merchant supports an optional cash discount.
        /// </summary>
        public bool SupportsOptCashDiscount
        {
            get
            {
                return OptCashDiscount > 0;
            }
        }

        /// <summary>
        /// Return the Online Cash Discount Based upon the Merchant Configuration
        /// </summary>
        public decimal OptCashDiscount
        {
            get
            {
                // OptCashDiscount, PosCashDiscount and ServiceFeeRate are all 0 unless
                // ZeroInterchange is on.
                if (MerchantInfo.ZeroInterchange)
                {
                    // Reading this property has a side effect: while ZeroInterchange is on, it
                    // sets HideReceiptButton to false. SupportsOptCashDiscount reads it too, so
                    // that call has the same effect.
                    QuataTra.Parameters.HideReceiptButton = false;
                    return MerchantInfo.OptCashDiscount;
                }

                return 0;
            }
        }

        /// <summary>
        /// Return the POS Cash Discount Based upon the Merchant Configuration
        /// </summary>
        public decimal PosCashDiscount
        {
            get
            {
                if (MerchantInfo.ZeroInterchange)
                {
                    return MerchantInfo.PosCashDiscount;
                }

                return 0;
            }
        }

        /// <summary>
        /// Whether the merchant has a Service Fee Rate.
        /// </summary>
        public bool SupportsSurchargeFee
        {
            get
            {
                return ServiceFeeRate > 0;
            }
        }

        /// <summary>
        /// Return the Surcharge Fee Rate of the Merchant.
        /// </summary>
        public decimal ServiceFeeRate
        {
            get
            {
                return MerchantInfo.ZeroInterchange ? MerchantInfo.SurchargeFee : 0;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// The Merchant's Payment Processing Configuration settings
        /// </summary>
        public GwMerchantInfo MerchantInfo { get; internal set; }

        /// <summary>
        /// Load settings from settings.xml.
        /// </summary>
        /// <returns>True = Settings Loaded.</returns>
        public bool Load()
        {
            DateTime defaultDateTime = new DateTime(2000, 1, 1);

            // These are the defaults. Any key present in settings.xml replaces them during the
            // load below.
            URL = string.Empty;
            CardReader = string.Empty;
            SignaturePad = "None";
            CheckScanner = "None";
            ACHMethod = string.Empty;
            ACHDLNumReqThreshold = -1;
            ACHTerminalCity = string.Empty;
            ACHTerminalState = string.Empty;
            ACHVerification = true;
            AllowAccountLookup = false;
            AllowMousePhoneSig = false;
            AllowPartialQUASADEX = false;
            AllowTokenization = false;
            AlwaysUseCreditAppSelect = false;
            ApplyForCredit3 = false;
            AutoPrintReceipt = false;
            AutoPrintTerms = true;
            AutoPrintTermsPrinter = string.Empty;
            AutoUpdateChecked = defaultDateTime;
            AutoUpdateReminder = defaultDateTime;
            AutoUpdateRun = defaultDateTime;
            CardPresentDefault = true;
            // The private setters of the obsolete properties are still called here so that their
            // keys get defaults.
            LegacyAutoQuickScreen = true;
            BypassLORVALINTermsPrinting = false;
            // The setter limits this to 1–99. The getter falls back to 7.
            CheckForUpdateInterval = 7;
            CheckForUpdates = true;
            CreditAppPopup = true;
            CreditAppAssociateIdRequired = false;
            CreditAppPopupAmount = 250;
            CreditAppPopupProvider = "Goodyear";
            DefaultFCProductCode = "133";
            DefaultReceiptPrinter = string.Empty;
            DisableCashback = false;
            DisableKeyedMasking = false;
            DisableKeyedEntry = false;
            DisableTerms12 = false;
            EnableEBT = false;
            EnableFSA = false;
            EnableGiftCardManager = false;
            EnableP3 = false;
            // This is set here only to be overwritten by CheckFailover after the load. The
            // Failover property itself is not kept in m_Settings.
            Failover = false;
            HideAddressGroup = false;
            HideIdGroup = false;
            HideVacGroup = false;
            IntegratedLoyalty = false;
            // Values outside 0–2 are clamped when set. Save drops the key when Logging is 0.
            Logging = 0;
            LogParams = false;
            LogResults = false;
            MerchantAddress = string.Empty;
            MerchantCity = string.Empty;
            MerchantName = string.Empty;
            MerchantPhone = string.Empty;
            P2Fields = false;
            ProcessOnSwipe = false;
            ConfirmTerms12 = false;
            PromptCustomerReceipt = false;
            PromptForPaymentMethod = false;
            WarnOnPreAuth = true;
            // The getter falls back to 1, and the setter raises values below 1 to 1.
            ReceiptCopies = 1;
            ReceiptCopies2 = false;
            ReceiptText = string.Empty;
            RequireGiftCardActivationSwipe = false;
            ResizeReturnImage = false;
            RequireSignature = false;
            ScanImmediate = false;
            SECCode = string.Empty;
            LegacyShowQuickScreenDecline = false;
            ShowFSAConfig = false;
            ShowEBTConfig = false;
            SuppressAcceptedDialog = false;
            Staging = false;
            SwipeImmediate = false;
            TaxRequired = false;
            TerminalSync = defaultDateTime;
            TruncateIAD = false;
            // DeviceId comes from its own store, not from m_Settings, so the settings file load
            // below cannot change it.
            DeviceId = SettingsFile.LoadDeviceId("DevId");

            // avs/cvv override defaults
            EnableCvvOverride = false;
            EnableAvsOverride = false;
            // The setters enforce a minimum of 1 for AvsLevel and AvsCvvOverrideMinutes. The
            // getters return 0 when the value is missing or unparsable.
            AvsLevel = 1;
            AvsCvvForceVoid = false;
            AvsCvvOverrideMinutes = 3;

            UseCreditFacility = true;

            // 1.0.86
            Tier1PopupOnly = false;
            // The setter limits this to 0–2000.
            LegacyGoodyearMinAmount12 = 500;
            LegacyBigOTiresMinAmount12 = 750;
            
            // Not Loaded from Configuration File - Reinitialized based upon API Results
            this.MerchantInfo = new GwMerchantInfo();

            // Loading overwrites the defaults set above only for the keys the file contains, so
            // any key the file lacks keeps its default. The defaults must therefore be assigned
            // before this call, never after it.
            int result = SettingsFile.Load(m_sSettingsFilename, SETTINGS_NODE, ref m_Settings);

            // Immediate Information for Failover
            Failover = CheckFailover();
            // The merchant counts as valid until LoadCachedMerchantInfoSettings reports a parse
            // result.
            ValidMerchant = true;

            // The method returns false when SettingsFile.Load reports zero or less. The defaults
            // set above stay in place in that case.
            return result > 0;
        }

        /// <summary>
        /// Update the failover setting and save the settings.
        /// </summary>
        /// <returns>True = Succeeded</returns>
        public bool UpdateFailover()
        {
            Failover = true;
            // The stored value is the time failover started, not a flag. CheckFailover on the next
            // Load measures the elapsed time from it.
            m_Settings["Failover"] = DateTimeToSettingStr(DateTime.Now);
            return Save();
        }

        /// <summary>
        /// Clear the failover setting and save the settings.
        /// </summary>
        /// <returns>True = Succeeded</returns>
        public bool ClearFailover()
        {
            Failover = false;
            // An empty value makes CheckFailover skip the time test, so failover stays off after a
            // restart.
            m_Settings["Failover"] = String.Empty;
            return Save();
        }

        /// <summary>
        /// Save settings to settings.xml.
        /// </summary>
        /// <returns>True = Settings Saved.</returns>
        public bool Save()
        {
            // A logging key that holds its off value is removed rather than written as "0". A
            // missing key reads back as false or 0, so removing it gives the same result.
            if (!LogParams && m_Settings.ContainsKey("LogParams"))
            {
                m_Settings.Remove("LogParams");
            }
            if (!LogResults && m_Settings.ContainsKey("LogResults"))
            {
                m_Settings.Remove("LogResults");
            }
            if (Logging == 0 && m_Settings.ContainsKey("Logging"))
            {
                m_Settings.Remove("Logging");
            }

            return SettingsFile.Save(m_sSettingsFilename, SETTINGS_NODE, ref m_Settings) > 0;
        }

        /// <summary>
        /// Load the Merchant Info for an account and update the processing settings.
        /// </summary>
        /// <param name="acctId">ACCT ID.</param>
        /// <param name="subId">SUB ID.</param>
        /// <returns></returns>
        public bool LoadCachedMerchantInfoSettings(string acctId, string subId)
        {
            // Return value
            bool status = false;

            string merchantInfo = LoadMerchantInfo.LoadCachedMerchantInfo(acctId, subId);

            // Process the Raw Result
            if(!string.IsNullOrEmpty(merchantInfo))
            {
                GwMerchantInfo Info = new GwMerchantInfo();
                List<CardIdType> CardIdTypes;
                CreditApplicationProcessors CreditAppTypes;
                List<CustomerType> CustomerTypes;

                // ValidMerchant follows the parse status, but the four outputs are assigned below
                // whether or not the parse succeeded.
                status = LoadMerchantInfo.ParseMerchantInfo(merchantInfo, out Info, out CardIdTypes, out CreditAppTypes, out CustomerTypes);
                ValidMerchant = status;

                this.MerchantInfo = Info;
                this.CardIdTypes = CardIdTypes;
                this.CreditApplicationProcessors = CreditAppTypes;
                this.CustomerTypes = CustomerTypes;
            }

            return status;
        }

        /// <summary>
        /// Indicates whether the provided credit app is allowed for the merchant.
        /// </summary>
        /// <param name="creditApp">The identifying code of the credit app to evaluate.</param>
        /// <returns>True if the credit app is permitted; otherwise, false.</returns>
        public bool IsCreditAppPermitted(string creditApp)
        {
            // This returns false until merchant info has supplied the processors.
            return (CreditApplicationProcessors != null) && CreditApplicationProcessors.IsCreditAppPermitted(creditApp);
        }

        /// <summary>
        /// Load the add-on product for a merchant from ATS and update the product setting.
        /// </summary>
        /// <param name="acctId">ACCT ID.</param>
        /// <param name="subId">SUB ID.</param>
        /// <param name="merchantPin">Merchant PIN.</param>
        /// <returns>True = Add-on product exists.</returns>
        public bool LoadMerchantAddOnProduct(string acctId, string subId, string merchantPin)
        {
            bool exists = false;
            // The lookup runs only when merchant card types are loaded and include "AXIM".
            // Otherwise AddOnProduct keeps its earlier value and the method returns false.
            if (CardIdTypes != null && IxtaNia.CardIdTypes.HasCardIdType("AXIM"))
            {
                AddOnProduct = MerchantAddOnProduct.LoadMerchantAddOnProduct(acctId, subId, merchantPin);
                exists = AddOnProduct != null;
            }
            return exists;
        }

        /// <summary>
        /// Updates and saves the time of the last sync with the terminal
        /// </summary>
        public void UpdateTerminalSync()
        {
            // set value to now
            TerminalSync = DateTime.Now;
            // save it
            Save();
        }

        #region Helper methods for parsing/converting settings

        /// <summary>
        /// Returns the string value from the indexed item or an empty string if the it isn't found.
        /// </summary>
        /// <param name="key">The key to look up.</param>
        /// <returns>The value.</returns>
        private string Item(string key)
        {
            // The caller gets an empty string for a missing key. When TryGetValue fails it sets
            // the out value to null.
            string value = string.Empty;
            m_Settings.TryGetValue(key, out value);
            return value ?? string.Empty;
        }

        /// <summary>
        /// Parses the value indexed at key as a boolean.
        /// </summary>
        /// <param name="key">The indexing key.</param>
        /// <returns>The value as a bool.</returns>
        private bool AsBool(string key)
        {
            return SettingStrToBool(Item(key));
        }

        /// <summary>
        /// Converts a setting string to a boolean value.
        /// </summary>
        /// <param name="value">The setting string.</param>
        /// <returns>True if the value parsed to true; otherwise, false.</returns>
        private bool SettingStrToBool(string value)
        {
            // Only the exact string "1" means true. "true", "yes", " 1", an empty value and a
            // missing key all read as false.
            return !String.IsNullOrEmpty(value) && value == "1";
        }
        
        /// <summary>
        /// Converts a bool to a setting string.
        /// </summary>
        /// <param name="value">The bool value to convert.</param>
        /// <returns>The value as a setting string.</returns>
        private string BoolToSettingStr(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>
        /// Parses the value indexed at key as an integer.
        /// </summary>
        /// <param name="key">The indexing key.</param>
        /// <returns>The value as a short integer.</returns>
        private short AsShort(string key)
        {
            return AsShort(key, 0);
        }
        /// <summary>
        /// Both an empty value and an unparsable value fall back to def. A number outside the short
        /// range, such as "40000", fails TryParse and also gives def.
        /// </summary>
        private short AsShort(string key, short def)
        {
            string valStr = Item(key);
            if (String.IsNullOrEmpty(valStr))
            {
                return def;
            }

            short val;
            if (!short.TryParse(valStr, out val))
            {
                val = def; // Default to the provided value.
            }
            return val;
        }
        /// <summary>
        /// This only raises values that are below min. There is no upper limit, so ReceiptCopies
        /// can be stored as 32767.
        /// </summary>
        private void SetShort(string key, short value, short min)
        {
            if (value < min)
            {
                value = min;
            }
            m_Settings[key] = value.ToString();
        }
        /// <summary>
        /// Out-of-range values are clamped, not rejected. For CheckForUpdateInterval, 0 is stored
        /// as 1 and 150 as 99.
        /// </summary>
        private void SetShort(string key, short value, short min, short max)
        {
            if (value < min)
            {
                value = min;
            }
            else if (value > max)
            {
                value = max;
            }
            m_Settings[key] = value.ToString();
        }

        /// <summary>
        /// Parses the value indexed at key as a decimal.
        /// </summary>
        /// <param name="key">The indexing key.</param>
        /// <returns>The value as a decimal.</returns>
        private decimal AsDecimal(string key)
        {
            return AsDecimal(key, 0);
        }
        /// <summary>
        /// Parsing uses the current culture, so a value written by ToString under one culture may
        /// not parse under another, and then def is returned.
        /// </summary>
        private decimal AsDecimal(string key, decimal def)
        {
            string valStr = Item(key);
            if (String.IsNullOrEmpty(valStr))
            {
                return def;
            }

            decimal val;
            if (!decimal.TryParse(valStr, out val))
            {
                val = def; // Default to the provided value.
            }
            return val;
        }

        /// <summary>
        /// Parses the value indexed at key as a DateTime.
        /// </summary>
        /// <param name="key">The indexing key.</param>
        /// <returns>The value as a DateTime.</returns>
        private DateTime AsDateTime(string key)
        {
            return SettingStrToDateTime(Item(key));
        }

        /// <summary>
        /// Converts a setting string to a DateTime value.
        /// </summary>
        /// <param name="value">The setting string.</param>
        /// <returns>The parsed value or default value if it failed.</returns>
        private DateTime SettingStrToDateTime(string value)
        {
            // An empty value, a missing key and an unparsable value all give 1 January 2000 at
            // midnight. This is the same date Load uses as its default.
            if (String.IsNullOrEmpty(value))
            {
                value = "2000-01-01"; // Avoid empty to default to 1/1/2000
            }
            DateTime dt;
            if (!DateTime.TryParse(value, out dt))
            {
                dt = DateTime.Parse("2000-01-01");
            }
            return dt;
        }

        /// <summary>
        /// Converts a DateTime value into a setting string.
        /// </summary>
        /// <param name="dt">The DateTime value.</param>
        /// <returns>The value as a setting string.</returns>
        private string DateTimeToSettingStr(DateTime dt)
        {
            // This uses a sortable 24-hour format without a time zone. The value is parsed back as
            // local time by DateTime.TryParse.
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        #endregion

        /// <summary>
        /// Check the timing on the failover setting.
        /// </summary>
        /// <returns>True = Use failover change.</returns>
        private bool CheckFailover()
        {
            bool isFailover = false;
            string failoverStr = null;
            DateTime failoverDate;
            if (m_Settings.TryGetValue("Failover", out failoverStr) && 
                !String.IsNullOrEmpty(failoverStr) && 
                DateTime.TryParse(failoverStr, out failoverDate))
            {
                // The window is 720 minutes, the same as FAILOVER_MAX_MINUTES. For example, a
                // timestamp saved 11 hours ago gives 660 minutes and keeps failover on; one saved
                // 13 hours ago gives 780 minutes, so the entry is cleared and saved.
                isFailover = (DateTime.Now - failoverDate).TotalMinutes < FAILOVER_MAX_MINUTES;
                if (!isFailover)
                {
                    // ClearFailover calls Save, so an expired failover rewrites settings.xml while
                    // Load is still running.
                    ClearFailover();
                }
            }
            return isFailover;
        }

        /// <summary>
        /// Adjust the service to use failover.
        /// </summary>
        /// <param name="service"></param>
        public void CheckFailover(SoapHttpClientProtocol service)
        {
            if (Failover)
            {
                // The domain is replaced by plain text substitution, so any URL that does not
                // contain TRANS_DOMAIN is left unchanged.
                service.Url = service.Url.Replace(TRANS_DOMAIN, FAILOVER_DOMAIN);
            }
        }

        /// <summary>
        /// Adjust the URL of a service based upon the staging setting.
        /// </summary>
        /// <param name="staging">True = use staging.</param>
        /// <param name="service">Service to adjust.</param>
        public static void AdjustForStagingSoap(bool staging, SoapHttpClientProtocol service)
        {
            if (staging)
            {
                // This works only on a URL that still contains TRANS_DOMAIN. If the failover
                // replacement has already run, the staging replacement finds nothing to change, so
                // the order of the two calls matters.
                service.Url = service.Url.Replace(TRANS_DOMAIN, STAGING_DOMAIN);
            }
        }
    }
}
