// IxtaNia.dll (005): the mobile jobs against the gateway stand-in (started in-process on a free
// port): the loyalty dialog of ShowLoyalty enrolling a customer and earning points on the
// subtotal, a later visit redeeming them, the cash/other sale earning on the member's balance, the
// loyalty summary pop-up (006) a redemption starts, the Text to Authorize dialog opening on the
// host's customer and order, and the rule deciding when an Authorize Link may become a Pay Link.
// Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IxtaNia;
using IxtaNia.Mobile;
using IxtaNia.Mobile.Loyalty;
using IxtaNia.Mobile.Loyalty.LoyaltyPanels;
using IxtaNia.Mobile.TextToAuthorize;
using Xunit;

namespace Tests
{
    public class IxtaNiaMobileTests : IDisposable
    {
        private const string Phone = "2175550142";
        private readonly Gateway.GatewayServer _gateway;
        private readonly string _init;

        public IxtaNiaMobileTests()
        {
            _gateway = Shared.StartGateway();
            // What the host exe's .config does in a run: point the program's services at the stand-in.
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
            IxtaNia.Properties.Settings.Default["IxtaNia_Mobile_Loyalty_LoadTerms"] = _gateway.BaseUrl + "dashboard/api/v1/loadTerms";
            _init = "/ATSID:" + _gateway.Merchant.AccountId + "/MerchantPIN:" + _gateway.Merchant.MerchantPin
                // A slash inside an init-string value is written doubled.
                + "/URL:" + (_gateway.BaseUrl + "process").Replace("/", "//") + "/RawResults:1";
        }

        public void Dispose() => _gateway.Stop();

        /// <summary>
        /// Works the loyalty dialog from its modal loop: each time a new card is shown, the step
        /// given for that card's type runs once. A message box the workflow raises is answered by
        /// answerQuestion. An exception on the dialog's thread closes it and is rethrown.
        /// </summary>
        private static string RunLoyaltyDialog(Func<string> show, Dictionary<Type, Action<LoyaltyDlg, UserControl>> steps, DialogResult answerQuestion)
        {
            Exception uiError = null;
            Control handled = null;
            ThreadExceptionEventHandler onError = (s, e) =>
            {
                uiError = e.Exception;
                foreach (Form f in Application.OpenForms.OfType<Form>().ToList()) f.Close();
            };
            EventHandler idle = (s, e) =>
            {
                if (!DialogScript.Settled())
                    return;
                Form question = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Modal && !(f is LoyaltyDlg));
                if (question != null)
                {
                    question.DialogResult = answerQuestion;
                    return;
                }
                LoyaltyDlg dlg = Application.OpenForms.OfType<LoyaltyDlg>().FirstOrDefault(f => f.Visible);
                var card = (dlg?.Controls.Find("cardLayout", true).FirstOrDefault() as CardLayout)?.CurrentControl;
                Action<LoyaltyDlg, UserControl> step;
                if (card != null && card != handled && dlg.Controls.Find("btnNext", true)[0].Enabled && steps.TryGetValue(card.GetType(), out step))
                {
                    handled = card;
                    step(dlg, card);
                }
            };
            // A step that does not move the workflow on would leave the dialog open for good.
            var timeout = new System.Windows.Forms.Timer { Interval = 60000 };
            timeout.Tick += (s, e) => onError(s, new ThreadExceptionEventArgs(new TimeoutException("The loyalty dialog did not finish")));
            Application.ThreadException += onError;
            Application.Idle += idle;
            timeout.Start();
            try
            {
                string result = show();
                if (uiError != null) throw new Exception("Loyalty dialog failed", uiError);
                return result;
            }
            finally
            {
                timeout.Dispose();
                Application.Idle -= idle;
                Application.ThreadException -= onError;
            }
        }

        private static void Next(LoyaltyDlg dlg) => ((Button)dlg.Controls.Find("btnNext", true)[0]).PerformClick();

        private static void EnterSubtotal(LoyaltyDlg dlg, UserControl panel, string subtotal)
        {
            panel.Controls.Find("textSubtotal", true)[0].Text = subtotal;
            Next(dlg);
        }

        private static string Value(string result, string key)
        {
            string line = result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(l => l.StartsWith(key + "="));
            return line?.Substring(key.Length + 1);
        }

        [Fact]
        public void LoyaltyEnrollsANewCustomerWhoKeepsThePointsEarned()
        {
            var steps = new Dictionary<Type, Action<LoyaltyDlg, UserControl>>
            {
                [typeof(EnrollmentPanel)] = (dlg, card) =>
                {
                    var panel = (EnrollmentPanel)card;
                    panel.FirstName = "Pat";
                    panel.LastName = "Doe";
                    panel.MobilePhone = Phone;
                    // The cashier picks the first customer type, with the ID check it may ask for.
                    var types = (ComboBox)panel.Controls.Find("comboCustomerTypes", true)[0];
                    if (types.Items.Count > 0)
                    {
                        types.SelectedIndex = -1;
                        types.SelectedIndex = 0;
                    }
                    var idCheck = (CheckBox)panel.Controls.Find("checkBoxIDReq", true)[0];
                    if (idCheck.Visible) idCheck.Checked = true;
                    Next(dlg);
                },
                [typeof(SubtotalPanel)] = (dlg, card) => EnterSubtotal(dlg, card, "120.50"),
                [typeof(SummaryPanel)] = (dlg, card) => Next(dlg)
            };

            string enrolled = RunLoyaltyDialog(() => new SydaFenUI().ShowLoyalty(_init + "/MobilePhone:" + Phone), steps, DialogResult.No);

            string member = Value(enrolled, "MEMBERID");
            Assert.Matches("^[0-9]{12}$", member);
            Assert.Equal("Pat Doe", Value(enrolled, "ACCTNAME"));

            // A cash sale later looks the member up by phone and earns on the 120 points kept.
            string sale = new SydaFenUI().ProcessCashOtherSale(_init + "/MobilePhone:" + Phone + "/Amount:10.00/MerchantOrderNumber:WO-7");

            Assert.Equal(member, Value(sale, "MEMBERID"));
            Assert.Equal("10", Value(sale, "POINTSEARNED"));
            Assert.Equal("130", Value(sale, "POINTSBALANCE"));
        }

        [Fact]
        public void MemberRedeemsPointsAgainstTheSubtotalAndEarnsOnTheRest()
        {
            string url = _gateway.BaseUrl + "process";
            var enroll = new SecurePostLoyalty(_gateway.Merchant.AccountId, "1", _gateway.Merchant.MerchantPin, url) { AccountName = "Lee Roe", MobilePhone = Phone };
            Assert.True(enroll.ProcessEnroll() && enroll.Result.Accepted, enroll.Result?.RawResponse);
            var earn = new SecurePostLoyalty(_gateway.Merchant.AccountId, "1", _gateway.Merchant.MerchantPin, url) { MobilePhone = Phone, Amount = "150.00" };
            Assert.True(earn.ProcessAdd() && earn.Result.Accepted, earn.Result?.RawResponse);

            string newSubtotal = null, pointsEarned = null;
            var steps = new Dictionary<Type, Action<LoyaltyDlg, UserControl>>
            {
                [typeof(SubtotalPanel)] = (dlg, card) => EnterSubtotal(dlg, card, "20.00"),
                [typeof(SummaryPanel)] = (dlg, card) =>
                {
                    newSubtotal = card.Controls.Find("labelNewSubtotalValue", true)[0].Text;
                    pointsEarned = card.Controls.Find("labelPointsEarned", true)[0].Text;
                    Next(dlg);
                }
            };

            // 150 points are worth $7.50; the customer takes them off the $20.00 subtotal.
            string redeemed = RunLoyaltyDialog(() => new SydaFenUI().ShowLoyalty(_init + "/MobilePhone:" + Phone), steps, DialogResult.Yes);

            Assert.Equal("150", Value(redeemed, "POINTSREDEEMED"));
            Assert.Equal("7.50", Value(redeemed, "AMOUNT"));
            Assert.EndsWith("12.50", newSubtotal);
            // Points are earned on the $12.50 left to pay.
            Assert.Equal("12 Points", pointsEarned);
        }

        [Fact]
        public void RedemptionStartsTheSummaryPopUpWithTheRunsFigures()
        {
            string url = _gateway.BaseUrl + "process";
            Func<SecurePostLoyalty> post = () => new SecurePostLoyalty(_gateway.Merchant.AccountId, "1", _gateway.Merchant.MerchantPin, url) { MobilePhone = Phone };
            SecurePostLoyalty enroll = post(), earn = post(), balance = post(), redeem = post();
            enroll.AccountName = "Lee Roe";
            earn.Amount = "150.00";
            redeem.Amount = "20.00";
            redeem.RedemptionAmount = "7.50";
            Assert.True(enroll.ProcessEnroll() && earn.ProcessAdd() && balance.ProcessBalanceInquiry() && redeem.ProcessRedeem());

            LoyaltyUtil.LaunchLoyaltySummaryProcessAsync("Lee Roe", "WO-5", "20.00", 7.50m, new LoyaltyResult(balance), new LoyaltyResult(redeem)).Wait();

            // The pop-up (LoyaltySummary.exe beside the library) removes its file once it shows.
            for (int i = 0; i < 300 && System.IO.File.Exists(LoyaltyUtil.LoyaltySummaryDTOFilename); i++) Thread.Sleep(100);
            string[] shownTexts = { "\"Lee Roe\"", "\"WO-5\"", "\"" + balance.Result["MEMBERID"] + "\"", "\"150 Points\"" };
            string windows = LoyaltySummaryTests.WindowTree(tree => shownTexts.All(tree.Contains));
            // Only this run's pop-up: another run on the machine may be showing its own.
            foreach (var popUp in IxtaNiaMiscJobsTests.ChildProcesses("LoyaltySummary.exe"))
                popUp.Kill();

            foreach (string shown in shownTexts)
                Assert.Contains(shown, windows);
        }

        [Fact]
        public void TextToAuthorizeStartsOnTheCustomerAndOrderTheHostGave()
        {
            string phone = null, email = null;
            IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels.AuthorizeFormPanel form = null;
            // The landing card's boxes are read, the order card's values kept, then the dialog is closed.
            Shared.Run(() => new SydaFenUI().ShowTextToAuthorize(_init + "/MobilePhone:" + Phone + "/Email:lee@example.com/CCName:Lee Roe/MerchantOrderNumber:WO-9/TaxAmount:8.00/Amount:108.00"),
                new DialogScript(30).On<AuthorizeLauncherDlg>(dlg =>
                {
                    var cards = (CardLayout)dlg.Controls.Find("cardLayout", true)[0];
                    phone = cards.CurrentControl.Controls.Find("txtMobilePhone", true)[0].Text;
                    email = cards.CurrentControl.Controls.Find("txtEmail", true)[0].Text;
                    form = (IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels.AuthorizeFormPanel)cards.Get("INFORMATION");
                    dlg.Close();
                }, dlg => ((CardLayout)dlg.Controls.Find("cardLayout", true)[0]).CurrentControl != null));

            Assert.Equal(new[] { "217-555-0142", "lee@example.com" }, new[] { phone, email });
            Assert.Equal(new object[] { "Lee Roe", "WO-9", 8.00m, 108.00m }, new object[] { form.CustomerName, form.OrderNumber, form.TaxAmount, form.TotalAmount });
        }

        [Fact]
        public void AuthorizeLinkBecomesAPayLinkOnlyWhenAuthorizedAndNotPaid()
        {
            using (var dlg = new AuthorizeLauncherDlg())
            {
                // Gateway codes: authorization 2 authorized, 3 closed, 0 sent; invoice 0 unpaid, 2 paid, 4 voided.
                Assert.True(dlg.CanCreatePayLink(new Invoice { invoiceStatusT2Authorize = "2", invoiceStatus = "0" }));
                Assert.True(dlg.CanCreatePayLink(new Invoice { invoiceStatusT2Authorize = "3", invoiceStatus = "4" }));
                Assert.False(dlg.CanCreatePayLink(new Invoice { invoiceStatusT2Authorize = "0", invoiceStatus = "0" }));
                Assert.False(dlg.CanCreatePayLink(new Invoice { invoiceStatusT2Authorize = "2", invoiceStatus = "2" }));
                Assert.False(dlg.CanCreatePayLink(null));
            }
        }
    }
}
#endif
