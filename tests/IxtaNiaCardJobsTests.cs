// IxtaNia.dll (005): the card payment jobs (sale keyed and swiped, decline, pre-auth and post,
// voice auth capture, refund, void, EBT, pinless debit and bill payment, gift card, token add and sale, account
// payment reversal, signature capture, AVS/CVV override PIN and reversal, partial approval, the
// signature required after an approval, the receipt e-mailed to the customer, a sale paid by an open QUASADEX loan through its checkout), each run from the host's way in (SydaFenUI, as 007's
// RequestProcessor calls it) to the legacy result text, against the gateway stand-in in-process on
// a free port. The dialogs are filled and their buttons pressed from their modal loops by a script
// that closes every form after its time limit. Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using IxtaNia;
using Xunit;
using static Tests.Shared;

namespace Tests
{
    public class IxtaNiaCardJobsTests : IDisposable
    {
        private const string Visa = "4111111111111111";
        /// <summary>What a magnetic reader types for the card: tracks 1 and 2, expiring in December two years on.</summary>
        private static readonly string Track = string.Format("%B4111111111111111^DOE/PAT^{0:00}121010000000000000000?;4111111111111111={0:00}121010000000000000?", (DateTime.Today.Year + 2) % 100);
        private readonly Gateway.GatewayServer _gateway;

        public IxtaNiaCardJobsTests()
        {
            _gateway = Shared.StartGateway();

            // What the host exe's .config does in a run: the merchant info comes from the stand-in.
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
        }

        public void Dispose() => _gateway.Stop();

        /// <summary>The host's init string for the stand-in's merchant ("//" stands for a "/" in a value).</summary>
        private string InitParams(string more) =>
            "/ATSID:" + _gateway.Merchant.AccountId + "/MerchantPIN:" + _gateway.Merchant.MerchantPin + "/URL:" + (_gateway.BaseUrl + "process").Replace("/", "//") + more;

        private string Card(string more, DialogScript script) => Run(() => new SydaFenUI().ShowCreditCardForm(InitParams(more)), script);

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

        /// <summary>Keys the card, its holder and an expiry two years on into the sale dialog.</summary>
        private static void Key(Form dlg, string number)
        {
            Find<TextBox>(dlg, "txtCCNumber").Text = number;
            Find<TextBox>(dlg, "txtCCName").Text = "Pat Doe";
            Find<ComboBox>(dlg, "cmbExpMo").SelectedIndex = 11;
            Find<ComboBox>(dlg, "cmbExpYr").SelectedIndex = 2;
        }

        private static void KeyAndProcess(Form dlg, string number)
        {
            Key(dlg, number);
            Click(dlg, "btnProcess");
        }

        /// <summary>Runs with the signature pad set to the mouse (a setting of the configuration dialog), then puts the setting back.</summary>
        private static string WithMousePad(Func<string> run)
        {
            DalvoNo.Settings.Load();
            string pad = DalvoNo.Settings.SignaturePad;
            DalvoNo.Settings.SignaturePad = SignaturePadMgr.MOUSE;
            DalvoNo.Settings.Save();
            try
            {
                return run();
            }
            finally
            {
                DalvoNo.Settings.Load();
                DalvoNo.Settings.SignaturePad = pad;
                DalvoNo.Settings.Save();
            }
        }

        /// <summary>Signs the form's mouse signature pad: a stroke across it with the button held down.</summary>
        internal static void Sign(Form form)
        {
            Control pad = form.Controls.Find("picboxSignature", true).Single();
            Action<string, int, int> mouse = (name, x, y) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pad, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            mouse("OnMouseDown", 10, 10);
            for (int x = 20; x < 200; x += 10)
                mouse("OnMouseMove", x, 10 + x % 40);
            mouse("OnMouseUp", 200, 20);
        }

        /// <summary>A value of the legacy result text ("KEY=value" lines).</summary>
        private static string Line(string result, string key) =>
            result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();

        /// <summary>The last request the gateway got with the action, as posted plus its answer (upper-case keys).</summary>
        private Dictionary<string, string> LastPosted(string action)
        {
            lock (_gateway.Posted)
                return _gateway.Posted.Last(p => string.Equals(p["ACTION"], action, StringComparison.OrdinalIgnoreCase));
        }

        private string Sale(string amount) =>
            Card("/TransactionType:SALE/Amount:" + amount, new DialogScript(40).On("CreditCardSaleDlg", f => KeyAndProcess(f, Visa)).Ok("AcceptedDlg"));

        [Fact]
        public void KeyedSaleIsApprovedWithTheExpiryChosen()
        {
            bool onScreen = false;
            string sale = Card("/TransactionType:SALE/Amount:12.34", new DialogScript(40).On("CreditCardSaleDlg", f =>
            {
                // The whole form fits the screen, with the expiry month and year side by side.
                onScreen = f.Height <= Screen.PrimaryScreen.Bounds.Height && Find<ComboBox>(f, "cmbExpYr").Top == Find<ComboBox>(f, "cmbExpMo").Top;
                KeyAndProcess(f, Visa);
            }).Ok("AcceptedDlg"));

            Assert.True(onScreen);
            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal(LastPosted("cc_sale")["AUTHCODE"], Line(sale, "APPROVALCODE"));
            Assert.Equal("12.34", Line(sale, "AMOUNT"));
            Assert.Equal("1111", Line(sale, "ACCOUNT"));
            Assert.Equal("KEYED", Line(sale, "ENTRYMETHOD"));
            Assert.Equal("12/" + (DateTime.Today.Year + 2), Line(sale, "EXPIRATION"));
        }

        [Fact]
        public void SaleOverTheCardsAvailableCreditIsDeclined()
        {
            lock (_gateway.Posted)
                _gateway.StoreAccounts.Add(new Gateway.StoreAccount("Visa", "4000300011112220", "123456789", "Pat", "Doe", "1 Elm St", "Springfield", "IL", "62704", "2175550100", 0m, 100m));
            var script = new DialogScript(40).On("CreditCardSaleDlg", f => KeyAndProcess(f, "4000300011112220")).Text("DeclinedDlg", "btnCancel");

            string sale = Card("/TransactionType:SALE/Amount:150.00", script);

            Assert.Equal("DECLINED", Line(sale, "RESULT"));
            Assert.Equal("Exceeds available credit", Line(sale, "DETAIL"));
            Assert.Contains("Exceeds available credit", script.Texts.Single());
        }

        [Fact]
        public void DeclinedSaleRetriedFromItsDetailsIsSoldOnAnotherCard()
        {
            lock (_gateway.Posted)
                _gateway.StoreAccounts.Add(new Gateway.StoreAccount("Visa", "4000300011112220", "123456789", "Pat", "Doe", "1 Elm St", "Springfield", "IL", "62704", "2175550100", 0m, 100m));
            var script = new DialogScript(40).On("CreditCardSaleDlg", f => KeyAndProcess(f, "4000300011112220"))
                .On("DeclinedDlg", f => Click(f, "btnDetails")).On("DetailedResultDlg", f => Click(f, "btnOK"))
                .On("CreditCardSaleDlg", f =>
                {
                    Find<TextBox>(f, "txtCCNumber").Text = Visa;
                    Click(f, "btnProcess");
                }).Ok("AcceptedDlg");

            string sale = Card("/TransactionType:SALE/Amount:150.00", script);

            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("1111", Line(sale, "ACCOUNT"));
        }

        [Fact]
        public void SaleSignedOnTheMousePadIsSentWithItsSignature()
        {
            string sale = WithMousePad(() => Card("/TransactionType:SALE/Amount:12.34/ReturnImageEncoding:base64",
                new DialogScript(40).On("CreditCardSaleDlg", f => { Key(f, Visa); Sign(f); Click(f, "btnProcess"); }).Ok("AcceptedDlg")));

            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("jpg", LastPosted("cc_sale")["SIGNATURETYPE"]);
            Assert.Matches("^[0-9A-F]{200,}$", LastPosted("cc_sale")["SIGNATURE"]);
        }

        /// <summary>
        /// Gives the stand-in the billing address of a Visa card (its AVS check compares against it),
        /// then keys the card with a ZIP that is not its own and processes the payment.
        /// </summary>
        private void KeyWrongZip(Form dlg)
        {
            const string card = "4000300011112220";
            lock (_gateway.Posted)
                _gateway.StoreAccounts.Add(new Gateway.StoreAccount("Visa", card, "123456789", "Pat", "Doe", "1 Elm St", "Springfield", "IL", "62704", "2175550100", 0m, 5000m));
            Key(dlg, card);
            Find<TextBox>(dlg, "txtBillZip").Text = "99999";
            Click(dlg, "btnProcess");
        }

        /// <summary>Opens the override PIN entry of the AVS/CVV dialog and submits the PIN.</summary>
        private static void OverridePin(Form dlg, string pin)
        {
            Click(dlg, "btnOverride");
            Find<TextBox>(dlg, "txtPin").Text = pin;
            Click(dlg, "btnSubmitPin");
        }

        [Fact]
        public void AvsFailureIsKeptWithTheSupervisorsOverridePin()
        {
            var script = new DialogScript(40).On("CreditCardSaleDlg", KeyWrongZip).On("TimeoutOverridePinDialog", f => OverridePin(f, "1234")).Ok("AcceptedDlg");

            string sale = Card("/TransactionType:SALE/Amount:25.00/EnableAvsOverride:1", script);

            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("N", LastPosted("cc_sale")["AVSRESULT"]);
            Assert.False(LastPosted("cc_sale").ContainsKey("VOIDED"));
        }

        /// <summary>After a refused PIN the operator voids: a pre-auth is reversed, and the host is told it was declined.</summary>
        [Fact]
        public void AvsFailedPreAuthIsReversedWhenTheOverridePinIsRefused()
        {
            string error = null;
            var script = new DialogScript(40)
                .Text("MessageBoxForm", "Yes")
                .On("CreditCardAuthDlg", KeyWrongZip)
                .On("TimeoutOverridePinDialog", f => OverridePin(f, "9999"))
                .On("TimeoutOverridePinDialog", f => { error = Find<Label>(f, "lblError").Text; Click(f, "btnVoid"); })
                .Ok("AcceptedDlg");

            string auth = Card("/TransactionType:PREAUTH/Amount:25.00/EnableAvsOverride:1", script);

            Assert.Equal("PIN Error: Invalid PIN", error);
            Assert.Equal("DECLINED", Line(auth, "RESULT"));
            Assert.Equal("1", LastPosted("cc_auth")["REVERSED"]);
            Assert.Equal(LastPosted("cc_auth")["HISTORYID"], LastPosted("cc_authreversal")["HISTORYKEYID"]);
        }

        /// <summary>The override PIN can't be checked (its service is out of reach): the failure shows, and the sale isn't completed as overridden.</summary>
        [Fact]
        public void AvsOverrideFailsWhenItsPinCannotBeChecked()
        {
            var script = new DialogScript(30).On("CreditCardSaleDlg", KeyWrongZip).On("TimeoutOverridePinDialog", f =>
            {
                IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = "http://127.0.0.1:" + FreePort() + "/";
                OverridePin(f, "1234");
            }).Ok("AcceptedDlg");
            using (script)
                new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:25.00/EnableAvsOverride:1"));

            Assert.Contains(script.Errors, e => e.Contains("WebException"));
            Assert.DoesNotContain("AcceptedDlg", script.Seen);
        }

        [Fact]
        public void GiftCardSaleOverItsBalanceIsVoidedThenTakenInPart()
        {
            const string gift = "6035710000000000";
            var issue = new SecurePostGiftCard(_gateway.Merchant.AccountId, string.Empty, _gateway.Merchant.MerchantPin, _gateway.BaseUrl + "process") { CCNumber = gift, Amount = "10.00" };
            Assert.True(issue.ProcessIssue(), issue.LastError);
            var texts = new List<string>();
            Action<Form, string> answer = (f, button) => { texts.Add(Find<TextBox>(f, "txtDetails").Text); Click(f, button); };
            var script = new DialogScript(40)
                .On("CreditCardSaleDlg", f => KeyAndProcess(f, gift))
                .On("PartialApprovalDlg", f => answer(f, "btnVoid"))
                .On("PartialVoidedDlg", f => Click(f, "btnRetry"))
                .On("CreditCardSaleDlg", f => KeyAndProcess(f, gift))
                .On("PartialApprovalDlg", f => answer(f, "btnAccept"))
                .On("PartialAcceptedDlg", f => answer(f, "btnDone"));

            string sale = Card("/TransactionType:SALE/Amount:25.00/HandlePartialApproval:1", script);

            // The void gave the first 10.00 back to the card, so the second try takes it again.
            Assert.Equal(new[] { "SUCCESS", "1", "10.00", "0.00" }, new[] { Line(sale, "RESULT"), Line(sale, "PARTIAL_APPROVAL"), Line(sale, "AMOUNT"), Line(sale, "BALANCE") });
            lock (_gateway.Posted)
                Assert.Equal(new[] { "1", null }, _gateway.Posted.Where(p => p["ACTION"] == "cc_giftcardsale").Select(p => p.ContainsKey("VOIDED") ? p["VOIDED"] : null));
            Assert.Matches(@"Remaining balance: \D?15\.00", texts.Last());
        }

        [Fact]
        public void SignatureRequiredAfterTheApprovalIsTakenOnTheMousePadAndUploaded()
        {
            var script = new DialogScript(40)
                .On("CreditCardSaleDlg", f => KeyAndProcess(f, Visa))
                .On("SigRequiredDlg", f => { Sign(f); Click(f, "btnAccept"); })
                .Ok("AcceptedDlg");

            string sale = WithMousePad(() => Card("/TransactionType:SALE/Amount:12.34/RequireSignature:1", script));

            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.False(LastPosted("cc_sale").ContainsKey("SIGNATURETYPE"));
            Assert.Equal(Line(sale, "TRANSACTIONID"), LastPosted("cc_uploadsignature")["HISTORYKEYID"]);
            Assert.Matches("^[0-9A-F]{200,}$", LastPosted("cc_uploadsignature")["SIGNATURE"]);
        }

        [Fact]
        public void SwipedCardIsReadFromTheKeyboardWedgeAndSold()
        {
            var script = new DialogScript(40)
                .On("CreditCardSaleDlg", f => Click(f, "btnSwipe"))
                .On("SwipeDlg", f => Find<TextBox>(f, "txtSwipe").Text = Track)
                .On("CreditCardSaleDlg", f => Click(f, "btnProcess"))
                .Ok("AcceptedDlg");

            string sale = Card("/TransactionType:SALE/Amount:9.99", script);

            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("PAT DOE", Line(sale, "NAME"));
            Assert.Equal(Track, LastPosted("cc_sale")["SWIPEDATA"]);
            Assert.Equal("1", LastPosted("cc_sale")["CARDPRESENT"]);
        }

        [Fact]
        public void PreAuthIsPostedLaterForLessByItsRefCode()
        {
            var script = new DialogScript(40).Text("MessageBoxForm", "Yes").On("CreditCardAuthDlg", f => KeyAndProcess(f, Visa)).Ok("AcceptedDlg");
            string auth = Card("/TransactionType:PREAUTH/Amount:50.00", script);
            Assert.Equal("SUCCESS", Line(auth, "RESULT"));
            Assert.Contains("Authorization", script.Texts.Single());

            string post = Card("/TransactionType:POSTAUTH/Amount:45.00/RefCode:" + Line(auth, "REFCODE"),
                new DialogScript(40).On("CreditCardPostDlg", f => Click(f, "btnProcess")).Ok("AcceptedDlg"));

            Assert.Equal("SUCCESS", Line(post, "RESULT"));
            Assert.Equal("45.00", Line(post, "AMOUNT"));
            Assert.Equal(Line(auth, "ORDERID"), Line(post, "ORDERID"));
            Assert.Equal("1", LastPosted("cc_auth")["CAPTURED"]);
        }

        [Fact]
        public void VoiceAuthCaptureSendsTheCodeGivenByPhone()
        {
            var script = new DialogScript(40).On("CreditCardSaleDlg", f =>
            {
                Find<CheckBox>(f, "ttVAC").Checked = true;
                Find<TextBox>(f, "txtVoiceAuthCode").Text = "VA1234";
                KeyAndProcess(f, Visa);
            }).Ok("AcceptedDlg");

            string sale = Card("/TransactionType:VAC/Amount:33.00", script);

            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("VA1234", Line(sale, "APPROVALCODE"));
            Assert.Equal("VA1234", LastPosted("cc_sale")["VOICEAUTHCODE"]);
        }

        [Fact]
        public void RefundOfAHeldSaleIsLimitedToWhatIsLeft()
        {
            string sale = Sale("20.00");
            string ids = "/OrderID:" + Line(sale, "ORDERID") + "/TransactionID:" + Line(sale, "TRANSACTIONID");

            string refund = Card("/TransactionType:REFUND/Amount:15.00" + ids,
                new DialogScript(40).On("CreditCardReturnDlg", f => Click(f, "btnProcess")).Ok("AcceptedDlg"));
            var declined = new DialogScript(40).On("CreditCardReturnDlg", f => Click(f, "btnProcess")).Text("DeclinedDlg", "btnCancel");
            string again = Card("/TransactionType:REFUND/Amount:10.00" + ids, declined);

            Assert.Equal(new[] { "SUCCESS", "15.00", Line(sale, "ORDERID") }, new[] { Line(refund, "RESULT"), Line(refund, "AMOUNT"), Line(refund, "ORDERID") });
            Assert.Equal("DECLINED", Line(again, "RESULT"));
            Assert.Equal("Amount exceeds what is left to refund", Line(again, "DETAIL"));
        }

        [Fact]
        public void VoidCancelsTheSaleItNames()
        {
            string sale = Sale("20.00");

            string voided = Card("/TransactionType:VOID/OrderID:" + Line(sale, "ORDERID") + "/TransactionID:" + Line(sale, "TRANSACTIONID"),
                new DialogScript(40).On("TransVoidDlg", f => Click(f, "btnProcess")).Ok("AcceptedDlg"));

            Assert.Equal(new[] { "SUCCESS", "20.00" }, new[] { Line(voided, "RESULT"), Line(voided, "AMOUNT") });
            Assert.Equal("1", LastPosted("cc_sale")["VOIDED"]);
        }

        [Fact]
        public void EbtFoodStampSaleAndBalanceInquiry()
        {
            const string ebt = "5077081234567896";
            string sale = Card("/TransactionType:SALE/Amount:12.34/EnableEBT:1/TransactionSubType:EBT_FOODSTAMPSALE",
                new DialogScript(40).On("CreditCardSaleDlg", f => KeyAndProcess(f, ebt)).Ok("AcceptedDlg"));

            var balance = new DialogScript(40)
                .On("CreditCardSaleDlg", f => Find<ComboBox>(f, "cmbEBTType").SelectedIndex = 4)
                .On("EbtBalanceInquiryDlg", f => { Find<TextBox>(f, "textBoxCCNum").Text = ebt; Click(f, "btnCheckBalance"); })
                .Text("InfoDialog", "btnOK")
                .On("EbtBalanceInquiryDlg", f => f.Close())
                .On("CreditCardSaleDlg", f => Click(f, "btnCancel"));
            string cancelled = Card("/TransactionType:SALE/Amount:1.00/EnableEBT:1/TransactionSubType:EBT", balance);

            Assert.Equal(new[] { "SUCCESS", "EBT" }, new[] { Line(sale, "RESULT"), Line(sale, "ACCOUNTTYPE") });
            Assert.NotNull(LastPosted("ebt_foodstampsale"));
            Assert.Equal(ebt, LastPosted("ebt_balanceinquiry")["CCNUM"]);
            Assert.StartsWith("EBT Balance: $", balance.Texts.Single());
            Assert.Equal("NONE", Line(cancelled, "RESULT"));
        }

        [Fact]
        public void LoanRepaymentMerchantSellsByPinlessDebit()
        {
            string sale = Card("/TransactionType:SALE/Amount:12.34/MerchantIndustry:Loan Repayment/BillingAccountNumber:778899",
                new DialogScript(40).On("CreditCardSaleDlg", f => KeyAndProcess(f, Visa)).Ok("AcceptedDlg"));

            Assert.Equal(new[] { "SUCCESS", "Debit" }, new[] { Line(sale, "RESULT"), Line(sale, "ACCOUNTTYPE") });
            Assert.Equal("778899", LastPosted("cc_pinlessdebitsale")["BILLINGACCOUNTNUMBER"]);
        }

        [Fact]
        public void BillPaymentIsPostedAsAPinlessDebitSale()
        {
            string title = null;
            string payment = Card("/TransactionType:BILLPAYMENT/Amount:45.00/BillingAccountNumber:778899",
                new DialogScript(40).On("CreditCardSaleDlg", f => { title = f.Text; KeyAndProcess(f, Visa); }).Ok("AcceptedDlg"));

            Assert.Equal("Bill Payment", title);
            Assert.Equal(new[] { "SUCCESS", "Debit" }, new[] { Line(payment, "RESULT"), Line(payment, "ACCOUNTTYPE") });
            Assert.Equal("45.00", LastPosted("cc_pinlessdebitsale")["AMOUNT"]);
        }

        [Fact]
        public void GiftCardIssuedThenAnsweredWithItsBalance()
        {
            const string gift = "6035710000000000";
            string issued = Run(() => new SydaFenUI().ShowGiftCardDialog(InitParams("/GiftCardAction:ISS/Amount:25.00")),
                new DialogScript(40).On("GiftCardDlg", f => { Find<TextBox>(f, "txtCCNumber").Text = gift; Click(f, "btnIssue"); }).Ok("AcceptedDlg"));
            string balance = Run(() => new SydaFenUI().ShowGiftCardDialog(InitParams("/GiftCardAction:BAL")),
                new DialogScript(40).On("GiftCardDlg", f => { Find<TextBox>(f, "txtCCNumber").Text = gift; Click(f, "btnBalanceInquiry"); })
                    .On("GiftCardDlg", f => f.Close()));

            Assert.Equal(new[] { "SUCCESS", "25.00" }, new[] { Line(issued, "RESULT"), Line(issued, "BALANCE") });
            Assert.Equal(new[] { "SUCCESS", "25.00" }, new[] { Line(balance, "RESULT"), Line(balance, "BALANCE") });
        }

        [Fact]
        public void GiftCardIssueOfZeroIsRefusedByTheDialog()
        {
            var script = new DialogScript(20)
                .On("GiftCardDlg", f =>
                {
                    Find<TextBox>(f, "txtCCNumber").Text = "6035710000000000";
                    Find<TextBox>(f, "txtAmount").Text = "0.00";
                    Click(f, "btnIssue");
                })
                .Answer("OK")
                .On("GiftCardDlg", f => f.Close());
            Run(() => new SydaFenUI().ShowGiftCardDialog(InitParams("/GiftCardAction:ISS")), script);

            Assert.Equal(new[] { "Please correct the highlighted fields to continue." }, script.Texts);
            lock (_gateway.Posted)
                Assert.DoesNotContain(_gateway.Posted, p => p["ACTION"] == "gc_issue");
        }

        [Fact]
        public void CardAddedOnFileIsSoldByItsTokenWithoutTheCardNumber()
        {
            var add = new DialogScript(40)
                .On("TokenLookupDlg", f => Click(f, "btnAdd"))
                .On("TokenEditDlg", f => { Key(f, Visa); Click(f, "btnSave"); })
                .Ok("AcceptedDlg");
            string token = Run(() => new SydaFenUI().ShowTokenLookupDialog(InitParams("/AllowTokenization:1")), add);
            Assert.Equal("SUCCESS", Line(token, "RESULT"));

            string sale = Card("/TransactionType:SALE/Amount:7.50/AllowTokenization:1/Token:" + Line(token, "TOKEN") + "/Last4Digits:1111",
                new DialogScript(40).On("CreditCardSaleDlg", f => Click(f, "btnProcess")).Ok("AcceptedDlg"));

            Assert.Equal(new[] { "SUCCESS", "7.50", "TOKEN" }, new[] { Line(sale, "RESULT"), Line(sale, "AMOUNT"), Line(sale, "ENTRYMETHOD") });
            Assert.Equal(Line(token, "TOKEN"), Line(sale, "TOKEN"));
            Assert.False(LastPosted("profile_saleupdate").ContainsKey("CCNUM"));
        }

        [Fact]
        public void HostsExpiryShowsOnTheAddedAccountAndAnotherMonthIsSaved()
        {
            string year = (DateTime.Today.Year + 2).ToString();
            object shown = null;
            var add = new DialogScript(40)
                .On("TokenLookupDlg", f => Click(f, "btnAdd"))
                .On("TokenEditDlg", f =>
                {
                    // The cashier clicks the month: its list comes back with the host's month chosen.
                    ComboBox month = Find<ComboBox>(f, "cmbExpMo");
                    month.Focus();
                    shown = month.SelectedItem;
                    month.SelectedItem = "11";
                    Find<TextBox>(f, "txtCCNumber").Text = Visa;
                    Find<TextBox>(f, "txtCCName").Text = "Pat Doe";
                    Click(f, "btnSave");
                }, f => f.Text == "Add Account" && Find<ComboBox>(f, "cmbExpYr").Text == year)
                .Ok("AcceptedDlg");
            string token = Run(() => new SydaFenUI().ShowTokenLookupDialog(InitParams("/AllowTokenization:1/ExpMon:09/ExpYear:" + year)), add);

            Assert.Equal("09", shown);
            Assert.Equal("11/" + year.Substring(2), Line(token, "EXPIRATION"));
        }

        [Fact]
        public void AccountPaymentIsReversedByItsIds()
        {
            var payment = new SecurePostAcctPayment(_gateway.Merchant.AccountId, string.Empty, _gateway.Merchant.MerchantPin, _gateway.BaseUrl + "process") { Amount = "40.00" };
            Assert.True(payment.ProcessAccountPayment("Goodyear", "123456789", "62704") && payment.Result.Accepted, payment.Result.RawResponse);

            string reversal = Card("/TransactionType:ACCOUNTPAYMENTREVERSAL/Amount:40.00/OrderID:" + payment.Result.OrderID + "/TransactionID:" + payment.Result.TransactionID,
                new DialogScript(40).On("AccountPaymentReversalDlg", f => Click(f, "btnProcess")).Ok("AcceptedDlg"));

            Assert.Equal(new[] { "SUCCESS", "40.00" }, new[] { Line(reversal, "RESULT"), Line(reversal, "AMOUNT") });
            Assert.Equal("1", LastPosted("accountpayment")["REVERSED"]);
        }

        [Fact]
        public void SignatureDrawnWithTheMouseIsReturnedAsAnEncodedImage()
        {
            var script = new DialogScript(40).On("SignatureCaptureDlg", f => { Sign(f); Click(f, "btnAccept"); });

            string image = WithMousePad(() => Run(() => new SydaFenUI().ShowSignatureCaptureDialog(InitParams("/ReturnImageFormat:png")), script));

            using (var png = new Bitmap(new MemoryStream(Convert.FromBase64String(image))))
            {
                Assert.True(png.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png));
                // The stroke passes (100, 30).
                Assert.Contains(Enumerable.Range(95, 10), x => Enumerable.Range(25, 10).Any(y => png.GetPixel(x, y).R < 128));
            }
        }

        /// <summary>PCL is asked for, but its conversion service can't be reached from here: the TIFF isn't handed back as the PCL.</summary>
        [Fact]
        public void SignatureNotConvertedToPclIsNotReturnedAsItsTiff()
        {
            var script = new DialogScript(40).On("SignatureCaptureDlg", f => { Sign(f); Click(f, "btnAccept"); });
            string image;
            using (script)
                image = WithMousePad(() => new SydaFenUI().ShowSignatureCaptureDialog(InitParams("/ReturnImageFormat:pcl")));

            Assert.Contains(script.Errors, e => e.Contains("PCL"));
            Assert.Equal(string.Empty, image);
        }

        /// <summary>Whether the checkout dialog shows the panel of the loan status.</summary>
        private static Func<Form, bool> Shows(string status) => f => f.Controls.Find(status, true).Any(c => c.Visible);

        /// <summary>
        /// A sale paid by an approved QUASADEX loan through its open-loan checkout: the phone verified
        /// with the PIN texted to it, the repair order, a loan term, then the customer's e-sign.
        /// </summary>
        [Fact]
        public void SaleIsPaidByAnOpenQuasadexLoanThroughItsCheckout()
        {
            // The merchant's loan set-up at the back office (the stand-in's merchant has none): a
            // licence-fee merchant taking QUASADEX loans.
            _gateway.Merchant.Info["LicenseFeeMerchant"] = "1";
            _gateway.Merchant.CreditAppTiers[1].Add(new[] { "CFSS", "CFSS", "0" });
            // Fetched afresh at the sale's start; the merchant info kept before is put back afterwards.
            string cache = Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml");
            string kept = File.Exists(cache) ? File.ReadAllText(cache) : null;
            File.Delete(cache);
            var app = new IxtaNia.QUASADEX.SecurePostQuasadexCreditApp(_gateway.Merchant.AccountId, "", _gateway.Merchant.MerchantPin, _gateway.BaseUrl + "process");
#pragma warning disable CS0618 // filled as the host's init string would
            app.Parse("/FirstName:Ann/LastName:Lee/Address1:1 Main St/City:Springfield/State:IL/Zip:62701/SSN:123-45-6789/DOB:1980-03-07/Mobile:2175550133/MonthlyIncome:2800");
#pragma warning restore CS0618
            Assert.True(app.ProcessCreditApplication(), app.LastError);
            Assert.True(app.Result.Accepted, app.Result.RawResponse);
            Func<string> textedPin = () => { lock (_gateway.SentMessages) return _gateway.SentMessages.Last().Value.Split(' ').Last(); };

            var script = new DialogScript(90)
                .On("CreditCardSaleDlg", f => Click(f, "btnOpenLoans"), f => Find<Button>(f, "btnOpenLoans").Text.StartsWith("1 "))
                .Ok("LoanOpenAppsDlg")
                .On("QuasadexCheckoutDlg", f => Click(f, "btnResendPin"), f => Find<MaskedTextBox>(f, "txtMobilePhone").Text.Any(char.IsDigit) && Find<Button>(f, "btnResendPin").Enabled)
                .Text("MessageBoxForm", "OK")
                .On("QuasadexCheckoutDlg", f => { Find<TextBox>(f, "txtVerificationPin").Text = textedPin(); Click(f, "btnNext"); }, f => Find<TextBox>(f, "txtVerificationPin").Enabled)
                .On("QuasadexCheckoutDlg", f => { Find<TextBox>(f, "txtRONumber").Text = "RO1001"; Click(f, "btnNext"); }, Shows("waiting_for_final_repair_amount"))
                .On("QuasadexCheckoutDlg", f => { Find<RadioButton>(f, "radioTerm2").Checked = true; Click(f, "btnNext"); }, f => Shows("waiting_for_customer_acceptance")(f) && Find<RadioButton>(f, "radioTerm2").Enabled)
                .On("QuasadexCheckoutDlg", f => Click(f, "btnRefresh"), f => Shows("waiting_for_esign")(f) && Find<Label>(f, "lblCounter").Text.StartsWith("Refreshing in 2"))
                .Ok("AcceptedDlg");
            string sale;
            try
            {
                sale = Card("/TransactionType:SALE/Amount:1000.00", script);
            }
            finally
            {
                File.Delete(cache);
                if (kept != null) File.WriteAllText(cache, kept);
            }

            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("QUASADEX", Line(sale, "ACCOUNTTYPE"));
            Assert.Equal("RO1001", LastPosted("UpdateRepairOrder")["RONUMBER"]);
            Assert.Equal("L24", LastPosted("ApproveLoan")["LOANID"]);
            Assert.Equal(LastPosted("CloseRepairOrder")["AUTHCODE"], Line(sale, "APPROVALCODE"));
        }

        /// <summary>
        /// The open-loan list, sorted newest first, opens on the loan the host named (TransactionID),
        /// so its OK checks out that loan and not the one now in its row.
        /// </summary>
        [Fact]
        public void OpenLoanListOpensOnTheLoanTheHostNamed()
        {
            // As above: a licence-fee merchant taking QUASADEX loans, its merchant info fetched afresh.
            _gateway.Merchant.Info["LicenseFeeMerchant"] = "1";
            _gateway.Merchant.CreditAppTiers[1].Add(new[] { "CFSS", "CFSS", "0" });
            string cache = Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml");
            string kept = File.Exists(cache) ? File.ReadAllText(cache) : null;
            File.Delete(cache);
            Func<string, string> approved = applicant =>
            {
                var app = new IxtaNia.QUASADEX.SecurePostQuasadexCreditApp(_gateway.Merchant.AccountId, "", _gateway.Merchant.MerchantPin, _gateway.BaseUrl + "process");
#pragma warning disable CS0618 // filled as the host's init string would
                app.Parse(applicant + "/Address1:1 Main St/City:Springfield/State:IL/Zip:62701/DOB:1980-03-07/Mobile:2175550133/MonthlyIncome:2800");
#pragma warning restore CS0618
                Assert.True(app.ProcessCreditApplication(), app.LastError);
                Assert.True(app.Result.Accepted, app.Result.RawResponse);
                return app.Result.TransactionID;
            };
            string older = approved("/FirstName:Ann/LastName:Lee/SSN:123-45-6789");
            // The list's dates are to the second.
            System.Threading.Thread.Sleep(1100);
            approved("/FirstName:Bo/LastName:Roe/SSN:123-45-6790");

            string selected = null;
            var script = new DialogScript(60)
                .On("CreditCardSaleDlg", f => Click(f, "btnOpenLoans"), f => Find<Button>(f, "btnOpenLoans").Text.StartsWith("2 "))
                .On("LoanOpenAppsDlg", f =>
                {
                    selected = (string)Find<DataGridView>(f, "dataGridViewResults").SelectedRows.Cast<DataGridViewRow>().Single().Cells[6].Value;
                    f.Close();
                }, f => Find<DataGridView>(f, "dataGridViewResults").SortedColumn != null)
                .On("CreditCardSaleDlg", f => f.Close());
            try
            {
                Card("/TransactionType:SALE/Amount:1000.00/TransactionID:" + older, script);
            }
            finally
            {
                File.Delete(cache);
                if (kept != null) File.WriteAllText(cache, kept);
            }

            Assert.Equal(older, selected);
        }

        /// <summary>
        /// A make picked while the models of the make before are still on their way: the late
        /// models neither go into the cache of the make picked since nor replace its models.
        /// </summary>
        [Fact]
        public void ModelsOfAMakeLeftBeforeTheyCameDoNotReplaceThoseOfTheMakePickedSince()
        {
            IxtaNia.Properties.Settings.Default["IxtaNia_QUASADEX_Api"] = _gateway.BaseUrl;
            Func<int, string> cache = make => Path.Combine(Path.GetTempPath(), "quasadex.models." + make + ".json");
            File.Delete(cache(1));
            File.Delete(cache(2));
            // The first make's models are held back until the second make's have come.
            var held = new System.Threading.ManualResetEventSlim();
            _gateway.Map("/api/makes/1/models", (request, body, response) =>
            {
                held.Wait();
                Gateway.GatewayServer.Write(response, 200, "application/json", "[{\"id\":101,\"name\":\"ILX\"}]");
            });
            var api = new IxtaNia.QUASADEX.QuasadexApi();
            try
            {
                Assert.True(System.Threading.Tasks.Task.Run(async () =>
                {
                    var first = api.LoadVehicleModels(1);
                    await api.LoadVehicleModels(2);
                    held.Set();
                    await first;
                }).Wait(30000));

                Assert.DoesNotContain("ILX", File.ReadAllText(cache(2)));
                Assert.Equal("F-150", api.VehicleModels[0].Name);
            }
            finally
            {
                held.Set();
                File.Delete(cache(1));
                File.Delete(cache(2));
            }
        }

        /// <summary>The receipt of an updated Ralnetra repair order, not printed by itself, can be printed from its dialog.</summary>
        [Fact]
        public void UpdatedRepairOrderOffersItsReceiptToPrint()
        {
            QuataTra p = QuataTra.Parameters;
            bool hide = p.HideReceiptButton, autoPrint = p.AutoPrintReceipt, suppress = p.SuppressAcceptedDialog;
            p.HideReceiptButton = false;
            p.AutoPrintReceipt = false;
            p.SuppressAcceptedDialog = false;
            bool offered = false;
            try
            {
                using (var dlg = new IxtaNia.Ralnetra.UpdateRepairOrderAcceptedDlg(new SecurePostUIResult()))
                    Run(() => dlg.ShowDialog(null).ToString(), new DialogScript(20).On<IxtaNia.Ralnetra.UpdateRepairOrderAcceptedDlg>(f =>
                    {
                        offered = Find<Button>(f, "btnPrint").Visible;
                        Click(f, "btnOK");
                    }));
            }
            finally
            {
                p.HideReceiptButton = hide;
                p.AutoPrintReceipt = autoPrint;
                p.SuppressAcceptedDialog = suppress;
            }

            Assert.True(offered);
        }

        /// <summary>
        /// The customer asks for the receipt by e-mail: it goes over STARTTLS to the mail server the
        /// merchant info names (the stand-in's, on a free port), with the sale in its HTML.
        /// </summary>
        [Fact]
        public void ReceiptIsEmailedToTheCustomerThroughTheMerchantsMailServer()
        {
            var mail = new Gateway.SmtpServer(FreePort());
            _gateway.UseMailServer(mail);
            mail.Start();
            string cache = AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml");
            File.Delete(cache);
            // What "cert-sync --user" does for a run: this process trusts the mail server's certificate.
            ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, errors) => cert.GetCertHashString() == mail.Certificate.GetCertHashString();
            try
            {
                Card("/TransactionType:SALE/Amount:23.45/PromptCustomerReceipt:1/Email:ann@example.com", new DialogScript(60)
                    .On("CreditCardSaleDlg", f => KeyAndProcess(f, Visa))
                    .On("CustomerReceiptOptionsPrompt", f =>
                    {
                        Find<CheckBox>(f, "chkEmailReceipt").Checked = true;
                        Find<CheckBox>(f, "chkPrintReceipt").Checked = false;
                        Click(f, "btnOK");
                    })
                    .On("AcceptedDlg", f => Click(f, "btnOK"), f => mail.Messages.Count > 0));
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
                mail.Stop();
                File.Delete(cache);
            }

            string message = mail.Messages.Single();
            Assert.Contains("To: ann@example.com", message);
            Assert.Contains("text/html", message);
            Assert.Contains("$ 23.45", message);
        }
    }
}
#endif
