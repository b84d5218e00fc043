// IxtaNia.dll (005): the check (ACH) payments, the store-card balance inquiry, account lookup and
// account payment, the reports (transaction search, end-of-day details, credit application report,
// application search) and the MOBILE upgrade on the configuration dialog's About page, each run
// from the host's way in (SydaFenUI) against the gateway stand-in in-process on a free port. The
// dialogs are answered from their modal loops by a script that closes every form after its time
// limit. Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxtaNia;
using IxtaNia.MOBILEUpgrade;
using Xunit;
using static Tests.Shared;

namespace Tests
{
    public class IxtaNiaAchReportsTests : IDisposable
    {
        private readonly Gateway.GatewayServer _gateway;
        private readonly string _tripleDesKey, _reportingKey;

        public IxtaNiaAchReportsTests()
        {
            _gateway = Shared.StartGateway();

            // What the host exe's .config does in a run: point the services at the stand-in.
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
            IxtaNia.Properties.Settings.Default["IxtaNia_ixleRex_ReportingService"] = _gateway.BaseUrl + "report/services/ReportingServices";

            // The merchant's own reporting keys are settings; its info is fetched afresh.
            File.Delete(Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml"));
            DalvoNo.Settings.Load();
            _tripleDesKey = DalvoNo.Settings.TripleDesKey;
            _reportingKey = DalvoNo.Settings.SoapReportingKey;
            DalvoNo.Settings.ConfigPassword = string.Empty;
            DalvoNo.Settings.TripleDesKey = _gateway.Merchant.TripleDesKey;
            DalvoNo.Settings.SoapReportingKey = _gateway.Merchant.ReportingKey;
            DalvoNo.Settings.Save();
        }

        public void Dispose()
        {
            _gateway.Stop();
            File.Delete(Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml"));
            DalvoNo.Settings.Load();
            DalvoNo.Settings.TripleDesKey = _tripleDesKey;
            DalvoNo.Settings.SoapReportingKey = _reportingKey;
            DalvoNo.Settings.Save();
        }

        /// <summary>The host's init string for the stand-in's merchant ("//" stands for a "/" in a value).</summary>
        private string InitParams(string more) =>
            "/ATSID:" + _gateway.Merchant.AccountId + "/MerchantPIN:" + _gateway.Merchant.MerchantPin + "/URL:" + (_gateway.BaseUrl + "process").Replace("/", "//") + more;

        /// <summary>A request as the program's transaction classes post it: the day's earlier business.</summary>
        private string Post(params string[] fields)
        {
            var form = new NameValueCollection { { "acctid", _gateway.Merchant.AccountId }, { "merchantpin", _gateway.Merchant.MerchantPin } };
            for (int i = 0; i + 1 < fields.Length; i += 2)
                form[fields[i]] = fields[i + 1];
            using (var web = new WebClient())
                return Encoding.UTF8.GetString(web.UploadValues(_gateway.BaseUrl + "process", form));
        }

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

        /// <summary>A value of the legacy result text ("KEY=value" lines).</summary>
        private static string Line(string result, string key) =>
            result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();

        private int PostedCount(string action)
        {
            lock (_gateway.Posted)
                return _gateway.Posted.Count(p => string.Equals(p["ACTION"], action, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Keys a personal check into the check form and presses Process.</summary>
        private static void KeyCheck(ACHSaleDlg dlg)
        {
            Find<TextBox>(dlg, "txtAccountName").Text = "Pat Doe";
            Find<TextBox>(dlg, "txtRoutingNumber").Text = "011000015";
            Find<TextBox>(dlg, "txtAccountNumber").Text = "1234567890";
            Find<TextBox>(dlg, "txtCheckNumber").Text = "1001";
            Click(dlg, "btnProcess");
        }

        [Fact]
        public void CheckSaleIsPostedThenRefundedAndVoidedByItsIdsAndACreditIsDisbursed()
        {
            string sale = Run(() => new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:SALE/Amount:25.00")),
                new DialogScript().On<ACHSaleDlg>(KeyCheck).On<AcceptedDlg>(dlg => Click(dlg, "btnOK")));
            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("7890", Line(sale, "ACCOUNT"));
            string ids = "/OrderID:" + Line(sale, "ORDERID") + "/TransactionID:" + Line(sale, "TRANSACTIONID");

            string refund = Run(() => new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:REFUND/ProcessImmediate:1/Amount:10.00" + ids)), new DialogScript(20));
            string voided = Run(() => new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:VOID/ACHMethod:ACH/ProcessImmediate:1" + ids)), new DialogScript(20));
            string credit = Run(() => new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:CREDIT/Amount:15.00")),
                new DialogScript().On<ACHCreditDlg>(KeyCheck).On<AcceptedDlg>(dlg => Click(dlg, "btnOK")));

            Assert.Equal(new[] { "SUCCESS", "10.00" }, new[] { Line(refund, "RESULT"), Line(refund, "AMOUNT") });
            Assert.Equal(new[] { "SUCCESS", "25.00" }, new[] { Line(voided, "RESULT"), Line(voided, "AMOUNT") });
            Assert.Equal(new[] { "SUCCESS", "15.00" }, new[] { Line(credit, "RESULT"), Line(credit, "AMOUNT") });
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "ach_sale", "ach_refund", "ach_void", "ach_disbursement" }.Select(PostedCount));
        }

        /// <summary>The error the check dialog shows beside the box.</summary>
        private static string FieldError(ACHSaleDlg dlg, string box) =>
            ((ErrorProvider)typeof(ACHSaleDlg).GetField("errors", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).GetError(Find<TextBox>(dlg, box));

        [Fact]
        public void CheckSaleWithoutTheNameStaysOpenForItThenIsPostedOnce()
        {
            var script = new DialogScript(30)
                .On<ACHSaleDlg>(dlg => Click(dlg, "btnProcess"))
                .Answer("OK")
                .On<ACHSaleDlg>(dlg =>
                {
                    Find<TextBox>(dlg, "txtAccountName").Text = "Pat Doe";
                    Click(dlg, "btnProcess");
                }, dlg => FieldError(dlg, "txtAccountName") == "This field is required.")
                .On<AcceptedDlg>(dlg => Click(dlg, "btnOK"));
            string sale = Run(() => new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:SALE/Amount:25.00/RoutingNumber:011000015/AccountNumber:1234567890/CheckNumber:1001")), script);

            Assert.Equal("Please correct the indicated fields to continue.", script.Texts.Single());
            Assert.Equal(new[] { "SUCCESS", "Pat Doe" }, new[] { Line(sale, "RESULT"), Line(sale, "NAME") });
            Assert.Equal(1, PostedCount("ach_sale"));
        }

        [Fact]
        public void CheckRefundOfZeroIsNotPostedAndTheFormStaysOpenForTheAmount()
        {
            string sale = Post("action", "ach_sale", "acctname", "Pat Doe", "routingnumber", "011000015", "accountnumber", "1234567890", "amount", "25.00");
            var script = new DialogScript(30)
                .On<ACHReturnDlg>(dlg =>
                {
                    Find<TextBox>(dlg, "txtAmount").Text = "0.00";
                    Click(dlg, "btnProcess");
                })
                .Answer("OK")
                .On<ACHReturnDlg>(dlg => Click(dlg, "btnCancel"));
            Run(() => new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:REFUND/OrderID:" + Regex.Match(sale, @"orderid=(\d+)").Groups[1].Value
                + "/TransactionID:" + Regex.Match(sale, @"historyid=(\d+)").Groups[1].Value)), script);

            Assert.Equal("Please correct the indicated fields to continue.", script.Texts.Single());
            Assert.Equal(0, PostedCount("ach_refund"));
        }

        [Fact]
        public void PersonalCheckFromTheLicenseThresholdOnIsNotPostedWithoutTheLicense()
        {
            string licence = null;
            var script = new DialogScript(30)
                .On<ACHSaleDlg>(KeyCheck)
                .Answer("OK")
                // Still open for the field the message points at; the cashier gives up.
                .On<ACHSaleDlg>(dlg =>
                {
                    licence = FieldError(dlg, "txtDLNumber");
                    Click(dlg, "btnCancel");
                });
            string result = Run(() => new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:SALE/Amount:25.00/ACHDLNumReqThreshold:25")), script);

            Assert.Equal("Please correct the indicated fields to continue.", script.Texts.Single());
            Assert.Equal("This field is required.", licence);
            Assert.Equal("NONE", Line(result, "RESULT"));
            Assert.Equal(0, PostedCount("ach_sale"));
        }

        [Fact]
        public void BalanceInquiryFromTheCardFormAnswersTheStoreCardsBalanceAndChargesNothing()
        {
            Gateway.StoreAccount account = _gateway.StoreAccounts.First(a => a.CardType == "GDYR");
            string inquired = null, available = null;
            string balance = Run(() => new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:BALANCEINQUIRY/Amount:25.00")), new DialogScript()
                .On<AccountLookupDlg>(dlg =>
                {
                    Find<TextBox>(dlg, "txtCardNumber").Text = account.CardNumber;
                    Click(dlg, "btnInquire");
                })
                .On<BalanceInquiryResultDlg>(dlg =>
                {
                    inquired = Find<TextBox>(dlg, "txtBalance").Text;
                    available = Find<TextBox>(dlg, "txtAvailableCredit").Text;
                    Click(dlg, "btnCancel");
                })
                .On<AccountLookupDlg>(dlg => dlg.Close(), dlg => dlg.Result.TransactionType == TransactionTypes.BalanceInquiry));

            Assert.Equal(new[] { "$413", "$2,088" }, new[] { inquired, available });
            Assert.Equal(new[] { "SUCCESS", "412.50", "1237" }, new[] { Line(balance, "RESULT"), Line(balance, "BALANCE"), Line(balance, "ACCOUNT") });
            Assert.Equal(new[] { 1, 0 }, new[] { "sv_balanceinquiry", "cc_sale" }.Select(PostedCount));
            Assert.Equal(412.50m, account.Balance);
        }

        [Fact]
        public void AccountPaymentOnTheAccountLookedUpLowersItsBalanceAndItsReversalUndoesIt()
        {
            Gateway.StoreAccount account = _gateway.StoreAccounts.First(a => a.CardType == "GDYR");
            bool paymentOffered = false, receiptOffered = false;
            string heading = null;
            string payment = Run(() => new SydaFenUI().ShowAccountLookupDialog(InitParams("/Amount:100.00")), new DialogScript()
                .On<AccountLookupDlg>(dlg =>
                {
                    Find<ComboBox>(dlg, "cmbCardType").SelectedItem = "Goodyear";
                    Find<Control>(dlg, "txtSSN").Text = "123-45-6789";
                    Find<Control>(dlg, "txtBillZip").Text = "62704";
                    Click(dlg, "btnLookup");
                })
                .On<AccountLookupResultDlg>(dlg =>
                {
                    paymentOffered = Find<Button>(dlg, "btnAcctPmt").Visible;
                    Click(dlg, "btnAcctPmt");
                })
                .On<AcceptedDlg>(dlg =>
                {
                    heading = Find<Label>(dlg, "lblHeading").Text;
                    receiptOffered = Find<Button>(dlg, "btnPrint").Visible;
                    Click(dlg, "btnOK");
                }));
            string reversal = Run(() => new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:ACCOUNTPAYMENTREVERSAL/ProcessImmediate:1/Amount:100.00/OrderID:"
                + Line(payment, "ORDERID") + "/TransactionID:" + Line(payment, "TRANSACTIONID"))), new DialogScript(20));

            Assert.True(paymentOffered && receiptOffered);
            Assert.Equal("Account Payment Accepted!", heading);
            Assert.Equal(new[] { "SUCCESS", "ACCOUNTPAYMENT", "100.00", "312.50", "Pat Doe" },
                new[] { Line(payment, "RESULT"), Line(payment, "TRANSACTIONTYPE"), Line(payment, "AMOUNT"), Line(payment, "BALANCE"), Line(payment, "NAME") });
            Assert.Equal(new[] { "SUCCESS", "412.50" }, new[] { Line(reversal, "RESULT"), Line(reversal, "BALANCE") });
        }

        /// <summary>Print on the payment's result: CUPS's PDF printer writes it into PDF/ in the user's home.</summary>
        [Fact]
        public void AccountPaymentReceiptIsPrintedWithItsAmountAndOrderId()
        {
            DateTime start = DateTime.Now.AddSeconds(-1);
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), text = string.Empty;
            string payment;
            try
            {
                payment = Run(() => new SydaFenUI().ShowAccountLookupDialog(InitParams("/Amount:181.69")), new DialogScript()
                    .On<AccountLookupDlg>(dlg =>
                    {
                        Find<Control>(dlg, "txtSSN").Text = "123-45-6789";
                        Find<Control>(dlg, "txtBillZip").Text = "62704";
                        Click(dlg, "btnLookup");
                    })
                    .On<AccountLookupResultDlg>(dlg => Click(dlg, "btnAcctPmt"))
                    .On<AcceptedDlg>(dlg => Click(dlg, "btnPrint"))
                    .PrintOk()
                    .On<AcceptedDlg>(dlg => Click(dlg, "btnOK")));
            }
            finally
            {
                DisposePrintingDialogs();
            }
            Func<string, string> pdfText = pdf =>
            {
                using (var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                    return pdftotext.StandardOutput.ReadToEnd();
            };
            string order = "Order ID: " + Line(payment, "ORDERID");
            for (DateTime deadline = DateTime.Now.AddSeconds(60); !text.Contains(order) && DateTime.Now < deadline; System.Threading.Thread.Sleep(200))
                text = string.Join("\n", (Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0]).Where(pdf => File.GetLastWriteTime(pdf) >= start).Select(pdfText));

            Assert.Contains(order, text);
            Assert.Contains("Amount of Payment:$181.69", text.Replace(" $", "$"));
        }

        [Fact]
        public void TransactionSearchHandsBackThePickedSaleAndTheDaysDetailsListIt()
        {
            string sale = Post("action", "ach_sale", "acctname", "Pat Doe", "routingnumber", "011000015", "accountnumber", "1234567890", "amount", "42.00");
            Post("action", "cc_sale", "ccnum", "4111111111111111", "expmon", "12", "expyear", "2099", "amount", "30.00");

            string search = Run(() => new SydaFenUI().ShowTransactionSearchDialog(InitParams("/ReportActionType:VOID/OutputIDs:1")), new DialogScript()
                .On<ReportDateSearch>(dlg =>
                {
                    ListBox list = Find<ListBox>(dlg, "listTransactions");
                    list.SelectedItem = list.Items.Cast<rListBoxItem>().Single(item => item.Id >= 0 && item.amount == 42m.ToString("C"));
                    Click(dlg, "btnSelect");
                }, dlg => Find<Label>(dlg, "lblStatus").Text.EndsWith("transactions")));

            Assert.Equal(Regex.Match(sale, @"historyid=(\d+)").Groups[1].Value, Line(search, "TRANSACTIONID"));
            Assert.Equal(Regex.Match(sale, @"orderid=(\d+)").Groups[1].Value, Line(search, "ORDERID"));

            // The end-of-day summary's Details of the check sales open the day's transaction list.
            string listed = null;
            Run(() => new SydaFenUI().ShowTransactionSearchDialog(InitParams("/ReportActionType:EODREPORT")), new DialogScript()
                .On<EndOfDaySummaryDialog>(dlg =>
                {
                    DataGridView grid = Find<DataGridView>(dlg, "dgvEodSummary");
                    DataGridViewRow check = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Check");
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, check.Index) });
                }, IxtaNiaSoapTests.Loaded)
                .On<ReportTransactionSearch>(dlg =>
                {
                    listed = Find<ComboBox>(dlg, "cmbSaleType").Text + ": " + Find<Label>(dlg, "lblCount").Text;
                    dlg.Close();
                })
                .On<EndOfDaySummaryDialog>(dlg => dlg.Close()));

            Assert.Equal("Check: 1 transaction, " + 42m.ToString("C"), listed);
        }

        [Fact]
        public void TransactionSearchWithoutTheReportingKeysSaysItCouldNotBeSent()
        {
            DalvoNo.Settings.TripleDesKey = string.Empty;
            DalvoNo.Settings.Save();
            string status = null;
            Run(() => new SydaFenUI().ShowTransactionSearchDialog(InitParams("/ReportActionType:REFUND")), new DialogScript(30)
                .On<ReportDateSearch>(dlg =>
                {
                    status = Find<Label>(dlg, "lblStatus").Text;
                    dlg.Close();
                }));

            Assert.StartsWith("The search could not be sent: ", status);
        }

        [Fact]
        public void CreditApplicationReportRefusedByTheGatewayLeavesItsWindowToTheUser()
        {
            // A range ending before it starts: the gateway refuses the report.
            FieldInfo done = typeof(CreditAppReportDlg).GetField("initComplete", BindingFlags.NonPublic | BindingFlags.Instance);
            string count = null;
            Run(() => new SydaFenUI().ShowTransactionSearchDialog(InitParams("/ReportActionType:CREDITAPPREPORT/ReportDate:03022025/ReportEndDate:03012025")), new DialogScript(30)
                .On<CreditAppReportDlg>(dlg =>
                {
                    count = Find<Label>(dlg, "lblNumOfApplications").Text;
                    dlg.Close();
                }, dlg => (bool)done.GetValue(dlg)));

            Assert.DoesNotMatch(@"\d", count);
        }

        [Fact]
        public void CreditApplicationReportAndApplicationSearchListTheApplicationsMade()
        {
            Post("action", "cc_applyforcredit", "applicationtype", "GEMY", "ci_firstname", "Ann", "ci_lastname", "Lee", "residence_address1", "1 Main St",
                "residence_zip", "62701", "ci_ssnum", "111223333", "yearlyincome", "60000");
            string loan = Post("action", "ApplyForLoan", "applicationtype", "ACMA", "ci_firstname", "Bo", "ci_lastname", "Ray", "residence_address1", "2 Main St",
                "residence_zip", "62701", "ci_ssnum", "111223334", "yearlyincome", "60000");

            List<string> rows = null;
            Run(() => new SydaFenUI().ShowTransactionSearchDialog(InitParams("/ReportActionType:CREDITAPPREPORT")), new DialogScript()
                .On<CreditAppReportDlg>(dlg =>
                {
                    rows = Find<DataGridView>(dlg, "dgvCreditAppSummary").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[1].Value + " " + r.Cells[2].Value + " " + r.Cells[5].Value).ToList();
                    dlg.Close();
                }, dlg => Regex.IsMatch(Find<Label>(dlg, "lblNumOfApplications").Text, @"\d")));
            Assert.Equal(new[] { "Ann Lee Synchrony Car Care APPROVED", "Bo Ray ACMA APPROVED" }, rows);

            // A lease account is found by its application: the search lists the lessee's application.
            string picked = null;
            string lookup = Run(() => new SydaFenUI().ShowAccountLookupDialog(InitParams(string.Empty)), new DialogScript()
                .On<AccountLookupDlg>(dlg =>
                {
                    Find<ComboBox>(dlg, "cmbCardType").SelectedItem = "Ralnetra";
                    Click(dlg, "btnLookup");
                })
                .On<ApplicationSearchDlg>(dlg =>
                {
                    picked = string.Join(" ", Find<DataGridView>(dlg, "dataGridViewResults").SelectedRows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["FirstName"].Value + " " + r.Cells["LastName"].Value + " " + r.Cells["OrderId"].Value));
                    Click(dlg, "btnOK");
                }, dlg => Find<DataGridView>(dlg, "dataGridViewResults").Rows.Count > 0));

            Assert.Equal("Bo Ray " + Regex.Match(loan, @"orderid=(\d+)").Groups[1].Value, picked);
            Assert.Equal("Ralnetra", Line(lookup, "ACCOUNTTYPE"));
            // The host gets the picked application by its IDs.
            Assert.Equal(Regex.Match(loan, @"orderid=(\d+)").Groups[1].Value, Line(lookup, "ORDERID"));
            Assert.Equal(Regex.Match(loan, @"historyid=(\d+)").Groups[1].Value, Line(lookup, "TRANSACTIONID"));
        }

        [Fact]
        public void MobileUpgradeFromTheAboutPageEnablesMobileForTheAccount()
        {
            _gateway.Merchant.Info["MobileUpgradeAllowed"] = "true";
            string before = null, pricing = null, after = null;
            Run(() => new SydaFenUI().ShowConfigDialog(InitParams("/SelectedTab:About")), new DialogScript()
                .On<ConfigDlg>(dlg =>
                {
                    before = Find<Label>(dlg, "lblMobileStatus").Text;
                    Find<TextBox>(dlg, "txtFieldSalesPIN").Text = "7777";
                    Click(dlg, "btnUpgrade");
                })
                .On<MobileUpgradeDlg>(dlg =>
                {
                    pricing = Find<TextBox>(dlg, "txtPricing").Text;
                    Find<CheckBox>(dlg, "chkAccept").Checked = true;
                    Find<TextBox>(dlg, "txtApprovedBy").Text = "Sam Owner";
                    Click(dlg, "btnUpgrade");
                })
                .On<ConfigDlg>(dlg =>
                {
                    after = Find<Label>(dlg, "lblMobileStatus").Text;
                    dlg.Close();
                }, dlg => Find<Label>(dlg, "lblMobileStatus").Text != before));

            Assert.Equal("This account can be upgraded to MOBILE.", before);
            Assert.StartsWith("Text to Pay: $0.25 per link\r\n", pricing);
            Assert.Equal("MOBILE is enabled for this account.", after);
            Assert.True(DalvoNo.Settings.MerchantInfo.MobileFlag);
        }

        [Fact]
        public void MobileUpgradeOfferAskedWithAnUnknownFieldSalesPinShowsTheRefusal()
        {
            _gateway.Merchant.Info["MobileUpgradeAllowed"] = "true";
            var script = new DialogScript(30)
                .On<ConfigDlg>(dlg =>
                {
                    Find<TextBox>(dlg, "txtFieldSalesPIN").Text = "1111";
                    Click(dlg, "btnUpgrade");
                })
                .Answer("OK")
                .On<ConfigDlg>(dlg => dlg.Close());
            Run(() => new SydaFenUI().ShowConfigDialog(InitParams("/SelectedTab:About")), script);

            Assert.Equal("Declined: Invalid field sales PIN", script.Texts.Single());
            Assert.Equal("false", _gateway.Merchant.Info["MobileFlag"]);
        }
    }
}
#endif
