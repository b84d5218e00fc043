using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using IxtaNia.CreditFacility;
using IxtaNia.JsonApi.Response;
using IxtaNia.Mobile.Loyalty;
using IxtaNia.Mobile.TextToAuthorize;
using IxtaNia.Mobile.TextToPay;
using IxtaNia.NorleTra;

namespace IxtaNia
{
    /// <summary>
    /// The COM entry points of the library. Each ShowXxx loads the settings, reads its init string
    /// ("/KEY:value/...") into QuataTra.Parameters, loads the merchant's info, opens the dialog the
    /// parameters ask for and returns the legacy result text ("RESULT=...\r\nDETAIL=...\r\n...").
    /// Under a JSON request (DraviLio) the result also goes into DraviLioResponse.
    ///
    /// The card form picks its dialog by TransactionType:
    ///   SALE, VAC, TERMINALPROMPT, BILLPAYMENT (pinless debit)  CreditCardSaleDlg
    ///   PREAUTH                  CreditCardAuthDlg        POSTAUTH       CreditCardPostDlg
    ///   REFUND, CREDIT           CreditCardReturnDlg      VOID           TransVoidDlg
    ///   ACCOUNTPAYMENTREVERSAL   AccountPaymentReversalDlg
    ///   ACCOUNTPAYMENT, BALANCEINQUIRY  AccountLookupDlg  AUTHREVERSAL   the report (ShowReportDialog)
    /// and the check form: REFUND ACHReturnDlg, CREDIT ACHCreditDlg, VOID TransVoidDlg, else ACHSaleDlg.
    /// With /ProcessImmediate:1 a dialog that can run without input does so.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SydaFenUI : ISydaFenUI
    {
        #region ISydaFenUI

        public string ShowCreditCardForm(string InitializationParameters)
        {
            return Run("ShowCreditCardForm", InitializationParameters, ShowCardDialog);
        }

        public string ShowCheckForm(string InitializationParameters)
        {
            return Run("ShowCheckForm", InitializationParameters, ShowCheckDialog);
        }

        public string ShowAccountLookupDialog(string InitializationParameters)
        {
            return Run("ShowAccountLookupDialog", InitializationParameters, ShowAccountLookup);
        }

        public string ShowTokenLookupDialog(string InitializationParameters)
        {
            return Run("ShowTokenLookupDialog", InitializationParameters, () =>
            {
                SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.TokenLookup);
                TokenLookupDlg dlg = new TokenLookupDlg(ref result, false);
                if (!(QuataTra.Parameters.ProcessImmediate && dlg.ProcessImmediate()))
                    ShowForm(dlg);
                return dlg.Results ?? result;
            });
        }

        public string ShowGiftCardDialog(string InitializationParameters)
        {
            return Run("ShowGiftCardDialog", InitializationParameters, () =>
            {
                SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.GiftCard);
                GiftCardDlg dlg = new GiftCardDlg(ref result, (GiftCardAction)QuataTra.Parameters.GiftCardAction);
                if (!(QuataTra.Parameters.ProcessImmediate && dlg.ProcessImmediate()))
                    ShowForm(dlg);
                return result;
            });
        }

        public string ShowTransactionSearchDialog(string InitializationParameters)
        {
            return Run("ShowTransactionSearchDialog", InitializationParameters, () => ShowReportDialog(TransactionTypes.TransactionSearch));
        }

        public string ShowTextToPay(string InitializationParameters)
        {
            return RunText("ShowTextToPay", InitializationParameters, () =>
            {
                QuataTra p = QuataTra.Parameters;
                PayLauncherDlg dlg = string.IsNullOrEmpty(p.LinkCode)
                    ? new PayLauncherDlg(p.BillAddr1, p.BillAddr2, p.BillCity, p.BillState, p.BillZip, p.LineItems)
                    : new PayLauncherDlg(p.LinkCode, p.BillAddr1, p.BillAddr2, p.BillCity, p.BillState, p.BillZip, p.LineItems);
                dlg.MobilePhone = p.MobilePhone;
                dlg.Email = p.Email;
                dlg.CustomerName = p.CCName;
                dlg.OrderNumber = p.MerchantOrderNumber;
                dlg.TaxAmount = p.TaxAmount;
                dlg.TotalAmount = p.Amount;
                ShowForm(dlg);
                return dlg.BuildResultString();
            });
        }

        public string ShowTextToAuthorize(string InitializationParameters)
        {
            return RunText("ShowTextToAuthorize", InitializationParameters, () =>
            {
                QuataTra p = QuataTra.Parameters;
                AuthorizeLauncherDlg dlg = string.IsNullOrEmpty(p.LinkCode)
                    ? new AuthorizeLauncherDlg(p.BillAddr1, p.BillAddr2, p.BillCity, p.BillState, p.BillZip, p.LineItems)
                    : new AuthorizeLauncherDlg(p.LinkCode, p.BillAddr1, p.BillAddr2, p.BillCity, p.BillState, p.BillZip, p.LineItems);
                dlg.MobilePhone = p.MobilePhone;
                dlg.Email = p.Email;
                dlg.CustomerName = p.CCName;
                dlg.OrderNumber = p.MerchantOrderNumber;
                dlg.TaxAmount = p.TaxAmount;
                dlg.TotalAmount = p.Amount;
                if (!(p.ProcessImmediate && dlg.ProcessImmediate()))
                    ShowForm(dlg);
                return dlg.BuildResultString();
            });
        }

        public string ShowLoyalty(string InitializationParameters)
        {
            return Run("ShowLoyalty", InitializationParameters, () =>
            {
                SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.Loyalty);
                using (LoyaltyDlg dlg = new LoyaltyDlg(null, false, false))
                {
                    if (ShowForm(dlg) == DialogResult.OK)
                    {
                        LoyaltyResult loyalty = dlg.ActionPerformed == LoyaltyAction.Redeem ? dlg.LoyaltyRedeemResult : dlg.LoyaltyBalanceResult;
                        if (loyalty != null)
                            result.Init(loyalty.RawResults);
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// Looks up the loyalty member the parameters name (loyalty number, mobile phone or e-mail)
        /// and records a cash or other non-card sale of Amount for the member's points.
        /// </summary>
        public string ProcessCashOtherSale(string InitializationParameters)
        {
            return Run("ProcessCashOtherSale", InitializationParameters, () =>
            {
                QuataTra p = QuataTra.Parameters;
                SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.CashOtherSale);
                // The controller reports its errors over a form; none is shown here.
                using (Form owner = new Form() { Text = "Cash/Other Sale" })
                {
                    LoyaltyApiController loyalty = new LoyaltyApiController(null);
                    string memberLoyaltyNumber;
                    if (loyalty.ProcessBalanceInquiry(owner, p.LoyaltyNumber, p.MobilePhone, p.Email, p.Amount.ToString("0.00"), out memberLoyaltyNumber))
                    {
                        if (string.IsNullOrEmpty(memberLoyaltyNumber))
                            result.SetError("Member Not Found");
                        else if (loyalty.ProcessCashOtherSale(owner, p.Amount, p.MerchantOrderNumber, true) && loyalty.LoyaltyAddValueResult != null)
                            result.Init(loyalty.LoyaltyAddValueResult.RawResults);
                    }
                }
                return result;
            });
        }

        public string ShowSignatureCaptureDialog(string InitializationParameters)
        {
            return RunText("ShowSignatureCaptureDialog", InitializationParameters, () =>
            {
                SignatureCaptureDlg dlg = new SignatureCaptureDlg();
                ShowForm(dlg);
                return dlg.GetResultString();
            });
        }

        public string ShowSignatureCaptureDialog(string ReturnEncoding, string ImageFormat, short Width, short Height)
        {
            return RunText("ShowSignatureCaptureDialog", string.Empty, () =>
            {
                SignatureCaptureDlg dlg = new SignatureCaptureDlg(ReturnEncoding, ImageFormat, Width, Height);
                ShowForm(dlg);
                return dlg.GetResultString();
            });
        }

        public void ShowConfigDialog()
        {
            ShowConfigDialog(string.Empty);
        }

        /// <summary>
        /// Returns the saved settings as "/key:value" items, an empty string when cancelled, or
        /// "RESULT=ERROR\r\nDETAIL=..." when the dialog fails.
        /// </summary>
        public string ShowConfigDialog(string InitializationParameters)
        {
            string text = string.Empty;
            try
            {
                InitMerchantInfo(InitializationParameters);
                Enter("ShowConfigDialog", InitializationParameters);
                ConfigDlg dlg = new ConfigDlg(new GenericParameters(InitializationParameters));
                if (ShowForm(dlg) == DialogResult.OK)
                {
                    dlg.SaveSettings();
                    text = dlg.ResultParameters;
                }
            }
            catch (Exception excp)
            {
                Logger.Error(excp);
                text = "RESULT=ERROR\r\nDETAIL=" + excp.Message + "\r\n";
            }
            return text;
        }

        public void ShowAboutBox()
        {
            try
            {
                InitMerchantInfo(string.Empty);
                using (AboutBox about = new AboutBox())
                {
                    ShowForm(about);
                }
            }
            catch (Exception excp)
            {
                Logger.Error(excp);
            }
        }

        public string ShowCreditApplication(string InitializationParameters)
        {
            return RunText("ShowCreditApplication", InitializationParameters, () =>
            {
                string creditApp = QuataTra.Parameters.CreditApp;
                if (CreditAppUtil.IsLORVALIN(creditApp))
                    return ShowLORVALIN(InitializationParameters);
                if (CreditAppUtil.IsServiceCentral(creditApp))
                    return ShowCallaria(CreditAppTypes.ServiceCentral, InitializationParameters);
                if (CreditAppUtil.IsDriveCard(creditApp))
                    return ShowCallaria(CreditAppTypes.DriveCard, InitializationParameters);
                if (CreditAppUtil.IsGoodyear(creditApp))
                    return ShowCallaria(CreditAppTypes.Goodyear, InitializationParameters);
                return ShowCreditFacility(InitializationParameters);
            });
        }

        public string ShowLORVALINCreditApplication()
        {
            return ShowLORVALINCreditApplication(string.Empty);
        }

        public string ShowLORVALINCreditApplication(string InitializationParameters)
        {
            return RunText("ShowLORVALINCreditApplication", InitializationParameters, () => ShowLORVALIN(InitializationParameters));
        }

        public string ShowGoodyearCreditApplication()
        {
            return ShowGoodyearCreditApplication(string.Empty);
        }

        public string ShowGoodyearCreditApplication(string InitializationParameters)
        {
            return RunText("ShowGoodyearCreditApplication", InitializationParameters, () => ShowCallaria(CreditAppTypes.Goodyear, InitializationParameters));
        }

        public string ShowServiceCentralCreditApplication()
        {
            return ShowServiceCentralCreditApplication(string.Empty);
        }

        public string ShowServiceCentralCreditApplication(string InitializationParameters)
        {
            return RunText("ShowServiceCentralCreditApplication", InitializationParameters, () => ShowCallaria(CreditAppTypes.ServiceCentral, InitializationParameters));
        }

        public string CheckForUpdate()
        {
            return CheckForUpdates(true);
        }

        /// <summary>
        /// Looks for installed device drivers that the hardware catalogue has in a newer version.
        /// With Install, the embedded updater (Updater.exe) is started on them and "Update in
        /// progress" is returned.
        /// </summary>
        public string CheckForUpdates(bool Install)
        {
            string text;
            try
            {
                DalvoNo.Settings.Load();
                List<AvailableHardwareInfo> updates = new List<AvailableHardwareInfo>();
                List<string> targets = new List<string>();
                FindDriverUpdates(SupportedHardware.CardReaders, SupportedHardware.AllCardReaders, updates, targets);
                FindDriverUpdates(SupportedHardware.CheckScanners, SupportedHardware.AllCheckScanners, updates, targets);
                FindDriverUpdates(SupportedHardware.SignaturePads, SupportedHardware.AllSignaturePads, updates, targets);
                DalvoNo.Settings.AutoUpdateChecked = DateTime.Now;

                if (updates.Count == 0)
                {
                    text = "RESULT=NONE\r\nDETAIL=No updates available\r\n";
                }
                else if (!Install)
                {
                    StringBuilder names = new StringBuilder();
                    foreach (AvailableHardwareInfo update in updates)
                        names.Append(names.Length > 0 ? ", " : string.Empty).Append(update.Name).Append(" ").Append(update.Version);
                    text = "RESULT=SUCCESS\r\nDETAIL=Updates available: " + names + "\r\n";
                }
                else
                {
                    StartUpdater(updates, targets);
                    DalvoNo.Settings.AutoUpdateRun = DateTime.Now;
                    text = "Update in progress";
                }
                DalvoNo.Settings.Save();
            }
            catch (Exception excp)
            {
                Logger.Error(excp);
                text = "RESULT=ERROR\r\nDETAIL=" + excp.Message + "\r\n";
            }
            return text;
        }

        #endregion

        #region Merchant

        /// <summary>
        /// Loads the settings and the parameters (for a JSON request, the request's), then the
        /// merchant's info for the account: from the cache, or else from the service.
        /// </summary>
        public void InitMerchantInfo()
        {
            InitMerchantInfo(string.Empty);
        }

        private void InitMerchantInfo(string initParams)
        {
            DalvoNo.Settings.Load();
            QuataTra.Parameters.Parse(initParams ?? string.Empty);

            QuataTra p = QuataTra.Parameters;
            if (!string.IsNullOrEmpty(p.ATSID) && !DalvoNo.Settings.LoadCachedMerchantInfoSettings(p.ATSID, p.GALVEFENSubID))
            {
                LoadMerchantInfoDlg loadInfoDlg = new LoadMerchantInfoDlg()
                {
                    AccountID = p.ATSID,
                    SubID = p.GALVEFENSubID,
                    MerchantPIN = p.MerchantPIN
                };
                loadInfoDlg.ShowDialog();
            }
            // A merchant with the AXIM card ID type offers its add-on product on sales.
            DalvoNo.Settings.LoadMerchantAddOnProduct(p.ATSID, p.GALVEFENSubID, p.MerchantPIN);
        }

        #endregion

        #region Running an entry point

        /// <summary>
        /// Logs the call (with LogParams) and marks a host's return file as pending.
        /// </summary>
        private static void Enter(string method, string initParams)
        {
            if (DalvoNo.Settings.LogParams)
                Logger.LogEntryPoint(method, initParams);
            UUIDFile.HandleResponseFiles(QuataTra.Parameters.ReturnFileName, "pending");
        }

        /// <summary>
        /// Runs an entry point whose dialog leaves a SecurePostUIResult. An exception becomes
        /// RESULT=ERROR with its message.
        /// </summary>
        private string Run(string method, string initParams, Func<SecurePostUIResult> show)
        {
            SecurePostUIResult result;
            try
            {
                InitMerchantInfo(initParams);
                Enter(method, initParams);
                result = show();
            }
            catch (Exception excp)
            {
                Logger.Error(excp);
                EventLogger.Error(method + ":" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + excp.Message);
                result = new SecurePostUIResult();
                result.SetError(excp.Message);
            }

            if (DalvoNo.Settings.LogResults)
                result.LogResult(method + ":" + QuataTra.Parameters.ATSID_GALVEFENSubID);
            if (DraviLio.IsJson)
                DraviLioResponse.SetJsonResult(result);
            return Done(result.ToString(QuataTra.Parameters.RawResults));
        }

        /// <summary>
        /// Runs an entry point whose dialog gives its own result text.
        /// </summary>
        private string RunText(string method, string initParams, Func<string> show)
        {
            string text;
            try
            {
                InitMerchantInfo(initParams);
                Enter(method, initParams);
                text = show();
            }
            catch (Exception excp)
            {
                Logger.Error(excp);
                EventLogger.Error(method + ":" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + excp.Message);
                text = "RESULT=ERROR\r\nDETAIL=" + excp.Message + "\r\n";
            }
            return Done(text);
        }

        /// <summary>
        /// Outside a JSON request the text is also the host's return file (a JSON request writes
        /// its own).
        /// </summary>
        private static string Done(string text)
        {
            if (!DraviLio.IsJson)
                UUIDFile.HandleResponseFiles(QuataTra.Parameters.ReturnFileName, "response", text);
            return text;
        }

        /// <summary>
        /// Shows a dialog over the host's foreground window when asked to (AttachFGWnd).
        /// </summary>
        private static DialogResult ShowForm(Form dlg)
        {
            return FENLEDEXUtil.ShowDialogTopMost(dlg, QuataTra.Parameters.AttachFGWnd);
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// SecurePostUI's dialog: the transaction already in QuataTra.Parameters. Nothing parsed
        /// yet means the settings' defaults.
        /// </summary>
        internal static SecurePostUIResult ShowDialogForParameters()
        {
            if (QuataTra.Parameters.InputString == null)
                new SydaFenUI().InitMerchantInfo();
            return ShowCardDialog();
        }

        private static SecurePostUIResult ShowCardDialog()
        {
            QuataTra p = QuataTra.Parameters;
            SecurePostUIResult result;
            switch (p.TransactionType)
            {
                case "PREAUTH":
                    result = new SecurePostUIResult(TransactionTypes.PreAuth);
                    CreditCardAuthDlg authDlg = new CreditCardAuthDlg(ref result);
                    if (!(p.ProcessImmediate && authDlg.ProcessImmediate()))
                        ShowForm(authDlg);
                    break;
                case "POSTAUTH":
                    result = new SecurePostUIResult(TransactionTypes.PostAuth);
                    CreditCardPostDlg postDlg = new CreditCardPostDlg(ref result);
                    if (p.ProcessImmediate)
                        postDlg.ProcessImmediate();
                    else
                        ShowForm(postDlg);
                    break;
                case "REFUND":
                case "CREDIT":
                    result = new SecurePostUIResult(p.TransactionType == "CREDIT" ? TransactionTypes.Credit : TransactionTypes.Refund);
                    CreditCardReturnDlg returnDlg = new CreditCardReturnDlg(PaymentTypes.CreditCard, ref result);
                    if (p.ProcessImmediate)
                        returnDlg.ProcessImmediate();
                    else
                        ShowForm(returnDlg);
                    break;
                case "VOID":
                    result = new SecurePostUIResult(TransactionTypes.Void);
                    TransVoidDlg voidDlg = new TransVoidDlg(PaymentTypes.CreditCard, ref result);
                    if (p.ProcessImmediate)
                        voidDlg.ProcessImmediate();
                    else
                        ShowForm(voidDlg);
                    break;
                case "ACCOUNTPAYMENTREVERSAL":
                    result = new SecurePostUIResult(TransactionTypes.AccountPaymentReversal);
                    AccountPaymentReversalDlg reversalDlg = new AccountPaymentReversalDlg(ref result);
                    if (!(p.ProcessImmediate && reversalDlg.ProcessImmediate()))
                        ShowForm(reversalDlg);
                    break;
                case "ACCOUNTPAYMENT":
                case "BALANCEINQUIRY":
                    result = ShowAccountLookup();
                    break;
                case "AUTHREVERSAL":
                    result = ShowReportDialog(TransactionTypes.AuthReversal);
                    break;
                default:
                    result = new SecurePostUIResult(SaleType(p.TransactionType));
                    CreditCardSaleDlg saleDlg = new CreditCardSaleDlg(ref result);
                    saleDlg.PinlessDebit = p.TransactionType == "BILLPAYMENT";
                    if (!(p.ProcessImmediate && saleDlg.ProcessImmediate()))
                        ShowForm(saleDlg);
                    break;
            }
            return result;
        }

        private static TransactionTypes SaleType(string transactionType)
        {
            switch (transactionType)
            {
                case "VAC":
                    return TransactionTypes.VoicePost;
                case "TERMINALPROMPT":
                    return TransactionTypes.TerminalPrompt;
                default:
                    return TransactionTypes.Sale;
            }
        }

        private static SecurePostUIResult ShowCheckDialog()
        {
            QuataTra p = QuataTra.Parameters;
            SecurePostUIResult result;
            switch (p.TransactionType)
            {
                case "REFUND":
                    result = CheckResult(TransactionTypes.Refund);
                    ACHReturnDlg returnDlg = new ACHReturnDlg(ref result);
                    if (p.ProcessImmediate)
                        returnDlg.ProcessImmediate();
                    else
                        ShowForm(returnDlg);
                    break;
                case "CREDIT":
                    result = CheckResult(TransactionTypes.ConsumerDisbursement);
                    ShowForm(new ACHCreditDlg(ref result));
                    break;
                case "VOID":
                    result = CheckResult(TransactionTypes.Void);
                    TransVoidDlg voidDlg = new TransVoidDlg(PaymentTypes.ACH, ref result);
                    if (p.ProcessImmediate)
                        voidDlg.ProcessImmediate();
                    else
                        ShowForm(voidDlg);
                    break;
                default:
                    result = CheckResult(TransactionTypes.Sale);
                    ShowForm(new ACHSaleDlg(ref result));
                    break;
            }
            return result;
        }

        private static SecurePostUIResult CheckResult(TransactionTypes transactionType)
        {
            SecurePostUIResult result = new SecurePostUIResult(transactionType);
            result.PaymentType = PaymentTypes.ACH;
            return result;
        }

        /// <summary>
        /// The account lookup; a Sale or Authorization chosen on the account found opens the card
        /// dialog for it (the lookup has put the account into the parameters), an Account Payment
        /// pays the host's amount onto it. A financing application picked in the application
        /// search is returned by its IDs.
        /// </summary>
        private static SecurePostUIResult ShowAccountLookup()
        {
            AccountLookupDlg dlg = new AccountLookupDlg(true);
            if (ShowForm(dlg) == DialogResult.Yes && (dlg.IssueSale || dlg.IssueAuth))
            {
                SecurePostUIResult result = new SecurePostUIResult(dlg.IssueAuth ? TransactionTypes.PreAuth : TransactionTypes.Sale);
                CreditCardSaleDlg saleDlg = dlg.IssueAuth ? new CreditCardAuthDlg(ref result) : new CreditCardSaleDlg(ref result);
                ShowForm(saleDlg);
                return result;
            }
            if (dlg.AccountPayment)
                return ShowAccountPayment();
            if (dlg.ApplicationSearchResultRecord != null)
            {
                dlg.Result.OrderID = dlg.ApplicationSearchResultRecord.OrderId;
                dlg.Result.TransactionID = dlg.ApplicationSearchResultRecord.TransactionId;
            }
            return dlg.Result;
        }

        /// <summary>
        /// Pays the amount onto the account just looked up (its program, SSN and ZIP are in the
        /// parameters) and shows the result, whose receipt is the account payment's.
        /// </summary>
        private static SecurePostUIResult ShowAccountPayment()
        {
            QuataTra p = QuataTra.Parameters;
            SecurePostAcctPayment sp = new SecurePostAcctPayment();
            if (p.Amount > 0)
                sp.Amount = p.Amount.ToString("0.00", CultureInfo.InvariantCulture);
            SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.AccountPayment);
            if (sp.ProcessAccountPayment(p.CCType, p.SSN, p.BillZip))
                result.Init(sp.Result);
            else
                result.SetError(sp.LastError);
            if (new SimpleResultDlg(result).ShowDialog(null) == DialogResult.Yes)
                ShowForm(new DetailedResultDlg(result));
            return result;
        }

        /// <summary>
        /// The report the parameters ask for (ReportActionType): the end-of-day summary, the
        /// credit application report (ReportDate..ReportEndDate, MMddyyyy, default today), or else
        /// the transaction search (REFUND, VOID, AUTHREVERSAL or all). With /OutputIDs:1 the
        /// transaction picked in the search is returned by its IDs.
        /// </summary>
        private static SecurePostUIResult ShowReportDialog(TransactionTypes transactionType)
        {
            QuataTra p = QuataTra.Parameters;
            if (transactionType == TransactionTypes.AuthReversal && string.IsNullOrEmpty(p.ReportActionType))
                p.ReportActionType = "AUTHREVERSAL";

            SecurePostUIResult result = new SecurePostUIResult(transactionType);
            DateTime day = ReportDay(p.ReportDate, DateTime.Today);
            string date = day.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            switch (p.ReportActionType)
            {
                case "EODREPORT":
                    using (EndOfDaySummaryDialog dlg = new EndOfDaySummaryDialog(date))
                        ShowForm(dlg);
                    break;
                case "CREDITAPPREPORT":
                    using (CreditAppReportDlg dlg = new CreditAppReportDlg(date, ReportDay(p.ReportEndDate, day).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)))
                        ShowForm(dlg);
                    break;
                default:
                    using (ReportDateSearch dlg = new ReportDateSearch())
                        ShowForm(dlg);
                    if (p.OutputIDs)
                    {
                        result.OrderID = p.OrderID;
                        result.TransactionID = p.TransID;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// A report date parameter (MMddyyyy); the reports take it as MM/dd/yyyy.
        /// </summary>
        private static DateTime ReportDay(string reportDate, DateTime otherwise)
        {
            DateTime day;
            return DateTime.TryParseExact(reportDate ?? string.Empty, "MMddyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out day) ? day : otherwise;
        }

        private static string ShowLORVALIN(string initParams)
        {
            LORVALIN.CreditApplication app = new LORVALIN.CreditApplication(initParams);
            ShowForm(app);
            return app.GetResultString();
        }

        private static string ShowCallaria(string brand, string initParams)
        {
            Callaria.CreditApplication app = new Callaria.CreditApplication(brand, initParams);
            // A form closed in its constructor (bad settings) is disposed and has only its result.
            if (!app.IsDisposed)
                ShowForm(app);
            return app.GetResultString();
        }

        /// <summary>
        /// The credit facility: the application the parameters name (CreditApp), or else the
        /// merchant's configured tiers.
        /// </summary>
        private static string ShowCreditFacility(string initParams)
        {
            string creditApp = QuataTra.Parameters.CreditApp;
            string[] creditApps = !string.IsNullOrEmpty(creditApp) && CreditAppTypes.CreditAppDescriptions.ContainsKey(creditApp)
                ? new string[] { CreditAppTypes.CreditAppDescriptions[creditApp] }
                // The other lenders' CreditApp is already the name the controller takes ("JalnoLio Finance");
                // with an Action (a quick screen) the configured tiers decide.
                : !string.IsNullOrEmpty(creditApp) && string.IsNullOrEmpty(QuataTra.Parameters.Action) ? new string[] { creditApp }
                : CreditAppUtil.ConfigureCreditApps();
            // A quick screen asked of Synchrony (the first application) is applied for before its full application.
            if (QuataTra.Parameters.Action == "QUICKSCREEN" && creditApps.Length > 0 && CreditAppUtil.IsSynchrony(creditApps[0]))
                creditApps[0] = CreditAppUtil.QUICKSCREEN;

            SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.ApplyForLoan);
            MultiCreditAppDlg credit = new MultiCreditAppDlg(creditApps, initParams);
            ShowForm(credit);
            if (credit.Result != null)
            {
                result.Init(credit.Result);
                result.SetCreditAppResult(credit.Result);
            }
            return result.ToString(QuataTra.Parameters.RawResults);
        }

        #endregion

        #region Updates

        /// <summary>
        /// Adds each installed driver of the list that the catalogue has in a newer version than its
        /// file.
        /// </summary>
        private static void FindDriverUpdates(Dictionary<string, HardwareInfo> installed, Dictionary<string, AvailableHardwareInfo> catalogue,
            List<AvailableHardwareInfo> updates, List<string> targets)
        {
            foreach (HardwareInfo hardware in installed.Values)
            {
                InstalledHardwareInfo driver = hardware as InstalledHardwareInfo;
                AvailableHardwareInfo available;
                if (driver == null || string.IsNullOrEmpty(driver.FullLib) || !File.Exists(driver.FullLib) ||
                    !catalogue.TryGetValue(driver.Name, out available) || string.IsNullOrEmpty(available.Package))
                    continue;

                Version current, offered;
                if (Version.TryParse(FileVersionInfo.GetVersionInfo(driver.FullLib).FileVersion ?? string.Empty, out current) &&
                    Version.TryParse(available.Version, out offered) && offered > current)
                {
                    updates.Add(available);
                    targets.Add(driver.FullLib);
                }
            }
        }

        /// <summary>
        /// Writes the embedded updater and its update file (a module entry per driver: the target
        /// file, the catalogue package) to a temp folder and starts it. Beside it go what it needs
        /// to start: the assemblies it reads its own resources with, and its config, which binds
        /// them and names the catalogue this library reads (the folder of IxtaNia_HardwareCatalog).
        /// </summary>
        private static void StartUpdater(List<AvailableHardwareInfo> updates, List<string> targets)
        {
            string dir = Path.Combine(Path.GetTempPath(), "IxberaUpdate");
            string updater = ExtractUpdater(dir);
            Assembly resourceReader = typeof(System.Resources.Extensions.DeserializingResourceReader).Assembly;
            CopyBeside(resourceReader, dir);
            AssemblyName reader = resourceReader.GetName();
            string catalogue = Properties.Settings.Default.IxtaNia_HardwareCatalog;
            File.WriteAllText(updater + ".config", string.Format(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"CatalogBaseUrl\" value=\"{0}\" /></appSettings>"
                + "<runtime><assemblyBinding xmlns=\"urn:schemas-microsoft-com:asm.v1\"><dependentAssembly><assemblyIdentity name=\"{1}\" publicKeyToken=\"{2}\" culture=\"neutral\" />"
                + "<bindingRedirect oldVersion=\"0.0.0.0-{3}\" newVersion=\"{3}\" /></dependentAssembly></assemblyBinding></runtime></configuration>",
                SecurityElement.Escape(catalogue.Substring(0, catalogue.LastIndexOf('/') + 1)), reader.Name,
                BitConverter.ToString(reader.GetPublicKeyToken()).Replace("-", string.Empty).ToLowerInvariant(), reader.Version));

            string updateFile = Path.Combine(dir, "update.xml");
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("update");
            doc.AppendChild(root);
            for (int i = 0; i < updates.Count; i++)
            {
                XmlElement module = doc.CreateElement("module");
                module.SetAttribute("target", targets[i]);
                module.InnerText = updates[i].Package;
                root.AppendChild(module);
            }
            doc.Save(updateFile);

            Process.Start(updater, "\"" + updateFile + "\"");
        }

        /// <summary>
        /// Copies the assembly, and the assemblies it references, that ship beside this library into
        /// the folder.
        /// </summary>
        private static void CopyBeside(Assembly assembly, string dir)
        {
            if (Path.GetDirectoryName(assembly.Location) != Path.GetDirectoryName(typeof(SydaFenUI).Assembly.Location))
                return;
            File.Copy(assembly.Location, Path.Combine(dir, Path.GetFileName(assembly.Location)), true);
            foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
                CopyBeside(Assembly.Load(reference), dir);
        }

        /// <summary>
        /// Writes the updater carried in the library's resources (Updater.exe) into the folder and
        /// returns its path.
        /// </summary>
        internal static string ExtractUpdater(string dir)
        {
            Directory.CreateDirectory(dir);
            string updater = Path.Combine(dir, "Updater.exe");
            File.WriteAllBytes(updater, Properties.Resources.Updater);
            return updater;
        }

        #endregion
    }
}
