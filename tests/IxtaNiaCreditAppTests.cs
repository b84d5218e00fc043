// IxtaNia.dll (005): the credit applications, posted as the lenders' dialogs post them to the
// gateway stand-in (started in-process on a free port): a Callaria card application, the Synchrony
// quick screen followed by its full application, the JalnoLio Finance terms over the admin service,
// the GardaTro contract signed with the code the lender texts,
// and the credit facility dialog applying for the quick screen from its panels; the entry points
// opening the lender the host names (JalnoLio Finance, LORVALIN) and the host's Synchrony quick
// screen, its offer declined; the LORVALIN application past its printed terms (the PDF printer
// .ci/run adds) to its decision; plus the rules the applications
// rest on (what a quick screen must carry, the agreements the applicant must make, the values of a
// panel the cashier left still counting at Submit).
// Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensions;
using IxtaNia;
using IxtaNia.CreditFacility;
using IxtaNia.CreditFacility.CreditAppPanels;
using IxtaNia.JalnoLio;
using Xunit;
using static Tests.Shared;

namespace Tests
{
    public class IxtaNiaCreditAppTests : IDisposable
    {
        private readonly Gateway.GatewayServer _gateway;
        private readonly string _url;

        public IxtaNiaCreditAppTests()
        {
            _gateway = Shared.StartGateway();
            // What settings.xml and the host exe's .config do in a run: point the program at the stand-in.
            _url = _gateway.BaseUrl + "process";
            QuataTra.Parameters.ATSID = _gateway.Merchant.AccountId;
            QuataTra.Parameters.MerchantPIN = _gateway.Merchant.MerchantPin;
            QuataTra.Parameters.URL = _url;
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
        }

        public void Dispose() => _gateway.Stop();

        private string Account => _gateway.Merchant.AccountId;
        private string Pin => _gateway.Merchant.MerchantPin;

        private Dictionary<string, string> LastPosted(string action)
        {
            lock (_gateway.Posted)
                return _gateway.Posted.LastOrDefault(p => string.Equals(p["ACTION"], action, StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void CallariaApplicationFromTheInitParamsIsApprovedWithACardAndLimit()
        {
            var app = new IxtaNia.Callaria.SecurePostCallariaCreditApp(Account, "1", Pin, _url);
#pragma warning disable CS0618 // the Callaria dialog still fills its application this way
            app.Parse("/FirstName:Ann/LastName:Lee/Address1:1 Main St/City:Springfield/State:IL/Zip:62701"
                + "/SSN:123-45-6789/DOB:1980-03-07/Phone:2175550111/MonthlyIncome:2500/RentOrOwn:Rent");
#pragma warning restore CS0618

            Assert.True(app.ProcessCallariaCreditApplication("GDYR"), app.LastError);

            Assert.True(app.Result.Accepted, app.Result.RawResponse);
            Assert.Equal(16, app.Result["CARDNUMBER"].Length);
            Assert.Equal("4500", app.Result.CreditLimit);
            Assert.False(string.IsNullOrEmpty(app.Result.ConfirmationNumber));
            var posted = LastPosted("cc_applyforcredit");
            Assert.Equal("GDYR", posted["APPLICATIONTYPE"]);
            Assert.Equal("30000", posted["YEARLYINCOME"]);
            Assert.Equal("R", posted["RENTOROWNIND"]);
            Assert.Contains("/FirstName:Ann/", app.ToSecondaryAppParams());
        }

        [Fact]
        public void SynchronyQuickScreenLeadsToTheFullApplication()
        {
            var screen = new SecurePostQuickScreen(Account, "1", Pin, _url)
            {
                FirstName = "Ann", LastName = "Lee", Address1 = "1 Main St", City = "Springfield", State = "IL", Zip = "62701"
            };
            Assert.True(screen.ProcessQuickScreen(), screen.LastError);
            Assert.True(screen.Result.Accepted, screen.Result.RawResponse);

            var full = new IxtaNia.NorleTra.SecurePostNorleTraCreditApp(Account, "1", Pin, _url)
            {
                OrderID = screen.Result.OrderID, TransactionID = screen.Result.TransactionID, SSNum = "123456789", YearlyIncome = "3000"
            };
            Assert.True(full.ProcessCreditApplication(), full.LastError);

            Assert.True(full.Result.Accepted, full.Result.RawResponse);
            Assert.Equal("5400", full.Result.CreditLimit);
            Assert.Equal("cc_quickscreen_accept", LastPosted("cc_quickscreen_accept")["ACTION"]);
        }

        [Fact]
        public void SynchronyQuickScreenAcceptanceCarriesTheStateOfThePhotoId()
        {
            var screen = new SecurePostQuickScreen(Account, "1", Pin, _url)
            {
                FirstName = "Ann", LastName = "Lee", Address1 = "1 Main St", City = "Springfield", State = "IL", Zip = "62701"
            };
            Assert.True(screen.ProcessQuickScreen(), screen.LastError);

            // A photo ID other than a driver licence, as the Synchrony application fills it.
            var full = new IxtaNia.NorleTra.SecurePostNorleTraCreditApp(Account, "1", Pin, _url)
            {
                OrderID = screen.Result.OrderID, TransactionID = screen.Result.TransactionID, SSNum = "123456789", YearlyIncome = "3000",
                PhotoIDType = "O", PhotoIDNum = "S1234567", PhotoIDState = "IL"
            };
            Assert.True(full.ProcessCreditApplication(), full.LastError);

            Assert.Contains(new KeyValuePair<string, string>("PHOTOIDSTATECODE", "IL"), LastPosted("cc_quickscreen_accept"));
        }

        [Fact]
        public void SynchronyJointApplicationCarriesTheCoApplicantsSsnAndIdState()
        {
            var controller = new CreditApplicationController(new[] { "GEMY" }, Init + Applicant
                + "/Joint:Y/CoAppFirstName:Bob/CoAppLastName:Lee/CoAppSSN:987654321/CoAppDLNum:D7654321/CoAppDLState:WI");
            // What the terms panel sets once the applicant accepts the paperless terms.
            MultiCreditAppDlg._synchronyPaperlessTermsAccepted = true;
            try
            {
                controller.ApplyForApp();
            }
            finally
            {
                MultiCreditAppDlg._synchronyPaperlessTermsAccepted = false;
            }

            Dictionary<string, string> posted = LastPosted("cc_applyforcredit");
            Assert.Equal("987654321", posted["COAPPSSNUM"]);
            Assert.Equal("WI", posted["COAPPDLNUMSTATE"]);
        }

        [Fact]
        public void QuickScreenWithoutAnAddressIsNotSent()
        {
            var screen = new SecurePostQuickScreen(Account, "1", Pin, _url) { FirstName = "Ann", LastName = "Lee", City = "Springfield", State = "IL", Zip = "62701" };

            Assert.False(screen.ProcessQuickScreen());

            Assert.Equal("Missing Address", screen.LastError);
            Assert.Null(LastPosted("cc_quickscreen"));
        }

        [Fact]
        public void JalnoLioTermsAreGeneratedAndConfirmedThroughTheLenderApi()
        {
            var client = FenvetoApi.GetService();
            string location = _gateway.Merchant.LenderLocations["AMFF"];

            var generated = client.processAmff(FenvetoApi.GetGenerateTermsRequest(location, "2175550111", false, DateTime.MinValue));
            Assert.StartsWith("200", generated.status);
            var terms = new FenvetoApi.GenerateTermsResponse().FromJSON<FenvetoApi.GenerateTermsResponse>(generated.additionaldetails);
            Assert.True(terms.success);
            Assert.NotEqual(0, terms.verificationCode);
            Assert.False(string.IsNullOrEmpty(terms.termsAndConditionsPdf));

            var confirmed = client.processAmff(FenvetoApi.GetConfirmTermsRequest(location, terms.appReqId, true, false));
            Assert.StartsWith("200", confirmed.status);
            Assert.True(new FenvetoApi.ConfirmTermsResponse().FromJSON<FenvetoApi.ConfirmTermsResponse>(confirmed.additionaldetails).success);
        }

        [Fact]
        public void GardaTroContractIsSignedWithTheCodeTextedAfterTheEsignOnly()
        {
            var client = IxtaNia.GardaTro.GardaTroApi.GetService();
            string location = _gateway.Merchant.LenderLocations["EZPY"];
            Assert.StartsWith("200", client.processGardaTro(IxtaNia.GardaTro.GardaTroApi.GetAcknowledgeEsignRequest(location, "G7000001")).status);
            string code;
            lock (_gateway.SentMessages)
                code = _gateway.SentMessages.Last().Value.Split(' ').Last();

            var wrong = client.processGardaTro(IxtaNia.GardaTro.GardaTroApi.GetUploadSignatureRequest(location, "G7000001", "c2ln", code == "100000" ? "100001" : "100000"));
            Assert.Contains("\"is_correct_code\":false", wrong.additionaldetails);
            var signed = client.processGardaTro(IxtaNia.GardaTro.GardaTroApi.GetUploadSignatureRequest(location, "G7000001", "c2ln", code));
            Assert.Contains("\"signature_uploaded\":true", signed.additionaldetails);
        }

        [Fact]
        public void GardaTroCheckoutAsksForTheCustomersIdBeforeTheContract()
        {
            var status = new SecurePostResult("LOANSTATUS=EZP010\nLOCATIONID=4101\nAPPLICATIONID=G7000001");
            string shown = null;
            using (var dlg = new IxtaNia.GardaTro.GardaTroCheckoutDlg(status))
                Shared.Run(() => dlg.ShowDialog().ToString(), new DialogScript(30).On<IxtaNia.GardaTro.GardaTroCheckoutDlg>(f =>
                {
                    shown = f.Controls.Find("EZP010", true).Single().GetType().Name;
                    f.Close();
                }, f => f.Controls.Find("EZP010", true).Any(c => c.Visible)));

            Assert.Equal("IdentificationPanel", shown);
        }

        [Fact]
        public void GardaTroAddressIsCorrectedOnScreenWithoutATerminal()
        {
            var status = new SecurePostResult("LOANSTATUS=EZP005\nADDRESSMISMATCH=1\nADDRESS1=1 Main St\nZIP=62701\nLOCATIONID=4101\nAPPLICATIONID=G7000002");
            using (var dlg = new IxtaNia.GardaTro.GardaTroCheckoutDlg(status))
                Shared.Run(() => dlg.ShowDialog().ToString(), new DialogScript(30)
                    // The customer hears the address on file and asks for a change.
                    .Answer("No")
                    .On<IxtaNia.GardaTro.GardaTroCheckoutDlg>(f =>
                    {
                        AllControls(f).OfType<TextBox>().Single(t => t.Name == "textAddr1").Text = "2 Oak Ave";
                        f.PerformSubmit();
                    })
                    .Answer("Yes"));

            lock (_gateway.LenderApps)
                Assert.Equal("2 Oak Ave 62701", _gateway.LenderApps["EZPY/G7000002"]["address"]);
        }

        [Fact]
        public void AgreementsNeedEveryRequiredBoxAndReportTheOptionalOnes()
        {
            using (var dlg = new AgreementsDlg(new[] { "Terms and Electronic Disclosures", "Authorization to pull Credit Report",
                "Optional Payment Authorization", "Optional Consent to Marketing Communications" }))
            {
                List<CheckBox> boxes = AllControls(dlg).OfType<CheckBox>().ToList();
                Button accept = AllControls(dlg).OfType<Button>().Single(b => b.Text == "Accept");

                boxes[0].Checked = true;
                boxes[3].Checked = true;
                Assert.False(accept.Enabled);
                boxes[1].Checked = true;

                Assert.True(accept.Enabled);
                Assert.False(dlg.RecurringDebitsOptIn);
                Assert.True(dlg.TCPAConsent);
            }
        }

        [Fact]
        public void CreditFacilityAppliesForTheQuickScreenFromItsPanels()
        {
            using (var dlg = new MultiCreditAppDlg(new[] { "QuickScreen" },
                "/FirstName:Ann/LastName:Lee/Address1:1 Main St/City:Springfield/State:IL/Zip:62701"))
            {
                // Submit, as the cashier gives it on the last panel: every panel is checked, its
                // values go to the controller and the application is sent.
                MethodInfo submit = typeof(MultiCreditAppDlg).GetMethod("BtnSubmit_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                Shared.Run(() => dlg.ShowDialog().ToString(), new DialogScript().On<MultiCreditAppDlg>(shown =>
                {
                    submit.Invoke(shown, new object[] { null, EventArgs.Empty });
                    shown.Close();
                }));

                Assert.NotNull(dlg.Result);
                Assert.True(dlg.Result.Accepted, dlg.Result.RawResponse);
                Assert.Equal(CreditApplicationController.ControllerState.PRE_APPROVED, dlg._creditAppController.CurrentState);
                Assert.Equal("cc_quickscreen", LastPosted("cc_quickscreen")["ACTION"]);
            }
        }

        [Fact]
        public void GenesisOfferAcceptedReportsTheConfirmationNumber()
        {
            var controller = new CreditApplicationController(new[] { "GNES" }, Init + Applicant);
            Assert.True(controller.ApplyForApp());

            controller.AcceptGenesisPreApprovalOffer();

            Assert.Contains("CONFIRMATIONNUMBER=236936", controller.LastApplicationResultString);
        }

        [Fact]
        public void CreditAppNamedByItsLenderOpensThatLendersApplication()
        {
            // The merchant's first tier is Synchrony; the host asks for JalnoLio Finance by its code.
            string title = null;
            string result = Shared.Run(() => new SydaFenUI().ShowCreditApplication(Init + "/CreditApp:AMFF" + Applicant), new DialogScript().On<MultiCreditAppDlg>(dlg =>
            {
                title = AllControls(dlg).OfType<Label>().First(l => l.Text.EndsWith(" Application")).Text;
                dlg.Close();
            }));

            Assert.Equal("JalnoLio Finance Application", title);
            Assert.StartsWith("RESULT=", result);
        }

        [Fact]
        public void HostsSynchronyQuickScreenIsSentAndItsOfferDeclined()
        {
            Func<Form, string, Button> button = (dlg, text) => AllControls(dlg).OfType<Button>().Single(b => b.Text == text);
            // The merchant's tiers decide, from its info: fetched as the configuration dialog does
            // (another test may have left a cached one without its credit applications).
            using (var fetch = new LoadMerchantInfoDlg { AccountID = Account, SubID = string.Empty, MerchantPIN = Pin })
                Assert.Equal("OK", Shared.Run(() => fetch.ShowDialog().ToString(), new DialogScript()));
            string result = Shared.Run(() => new SydaFenUI().ShowCreditApplication(Init + "/CreditApp:GEMY/Action:QUICKSCREEN" + Applicant), new DialogScript()
                .On<MultiCreditAppDlg>(dlg =>
                {
                    // The cashier goes to the quick screen's last panel and submits it.
                    ListBox selector = AllControls(dlg).OfType<ListBox>().Single();
                    selector.SelectedIndex = selector.Items.Count - 1;
                    button(dlg, "Submit").PerformClick();
                }, dlg => button(dlg, "Next >").Visible)
                .On<MultiCreditAppDlg>(dlg => button(dlg, "Decline Offer").PerformClick(), dlg => button(dlg, "Decline Offer").Visible)
                .On<MultiCreditAppDlg>(dlg => button(dlg, "Done").PerformClick(), dlg => button(dlg, "Done").Visible));

            Assert.StartsWith("RESULT=SUCCESS", result);
            Assert.Equal("Lee", LastPosted("cc_quickscreen")["CI_LASTNAME"]);
            Assert.NotNull(LastPosted("cc_quickscreen_decline"));
            Assert.Null(LastPosted("cc_applyforcredit"));
        }

        [Fact]
        public void LORVALINApplicationOpensWithAnEmptyOptionalPhone()
        {
            // The form checks every field when it is shown; the empty business phone must pass.
            string result = Shared.Run(() => new SydaFenUI().ShowLORVALINCreditApplication(Init + Applicant),
                new DialogScript().On("CreditApplication", dlg => dlg.Close(), dlg => dlg.GetType().FullName == "IxtaNia.LORVALIN.CreditApplication"));

            Assert.StartsWith("RESULT=NONE", result);
        }

        [Fact]
        public void LORVALINApplicationIsSubmittedOnceItsTermsArePrinted()
        {
            // What the host exe's .config does in a run: the lender's terms come from the stand-in,
            // fetched afresh rather than from an earlier run's copy.
            IxtaNia.Properties.Settings.Default["IxtaNia_LORVALIN_PrintTerms"] = _gateway.BaseUrl + "fastload-content/cca_html/";
            string terms = Shared.AppDataFile("LORVALIN_CCA");
            if (Directory.Exists(terms))
                Directory.Delete(terms, true);
            Func<Form, string, object> field = (f, name) => f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            var script = new DialogScript(90)
                .On("CreditApplication", f =>
                {
                    AllControls(f).OfType<Button>().Single(b => b.Name == "btnNext").PerformClick();
                    AllControls(f).OfType<Button>().Single(b => b.Name == "btnNextAddr").PerformClick();
                    AllControls(f).OfType<Button>().Single(b => b.Name == "btnPrint").PerformClick();
                }, f => (bool)field(f, "_shown"))
                .PrintOk()
                // What the applicant reads off the last printed page: the code the terms dialog printed.
                .On("CreditApplication", f =>
                {
                    AllControls(f).OfType<TextBox>().Single(t => t.Name == "txtPrintCode").Text = (string)field(f, "_printCode");
                    AllControls(f).OfType<Button>().Single(b => b.Name == "btnNextTerms").PerformClick();
                    IxtaNiaCardJobsTests.Sign(f);
                    AllControls(f).OfType<Button>().Single(b => b.Name == "btnSubmit").PerformClick();
                }, f => (bool)field(f, "_printed"))
                .On("CreditAppAcceptedDlg", f => f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());

            string result;
            try
            {
                result = Shared.Run(() => new SydaFenUI().ShowLORVALINCreditApplication(Init + Applicant + "/DLNum:D1234567/DLState:IL/YearsAtAddress:5"), script);
            }
            finally
            {
                DisposePrintingDialogs();
            }

            Assert.StartsWith("RESULT=ACCEPTED", result);
            Dictionary<string, string> posted = LastPosted("cc_applyforcredit");
            Assert.Equal("LORVALIN", posted["APPLICATIONTYPE"]);
            Assert.Equal("CCA-2.1", posted["CREDITAPPVERSION"]);
            Assert.Contains("CREDITLIMIT=6300", result);
        }

        [Fact]
        public void LeaseApplicationIsNotSentBeforeTheApplicantAnswersItsTerms()
        {
            _gateway.Merchant.CreditAppTiers[1].Add(new[] { "ACMA", "ACMA", "0" });
            _gateway.Merchant.CardIdTypes["ACMA"] = new[] { "ACMA" };
            IxtaNia.Properties.Settings.Default["IxtaNia_QUASADEX_Api"] = _gateway.BaseUrl;
            QuataTra.Parameters.Parse(Init);
            var entries = new Dictionary<string, string>
            {
                { "txtSecondaryPhone", "2175550122" }, { "txtDLNum", "D1234567" }, { "cmbDLState", "Illinois" },
                { "txtRoutingNumber", "123456780" }, { "txtAccountNumber", "12345678" }, { "txtMonthlyGrossIncome", "3500" },
                { "listIncomeSource", "Full-time job" }, { "listPayFrequency", "Weekly" }, { "chkDirectDeposit", "1" },
                { "dateTimeLastPaydate", DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") }, { "dateTimeNextPaydate", DateTime.Today.AddDays(4).ToString("yyyy-MM-dd") }
            };
            using (var dlg = new MultiCreditAppDlg(new[] { "ACMA" }, Applicant.Replace("/MonthlyIncome:3500", "")))
            {
                ListBox selector = AllControls(dlg).OfType<ListBox>().Single();
                MethodInfo submit = typeof(MultiCreditAppDlg).GetMethod("BtnSubmit_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                Shared.Run(() => dlg.ShowDialog().ToString(), new DialogScript().On<MultiCreditAppDlg>(shown =>
                {
                    // Every panel is keyed and seen, the terms too, but nobody answers the terms.
                    for (int i = 0; i < selector.Items.Count; i++)
                    {
                        selector.SelectedIndex = i;
                        Enter((Control)selector.Items[i], entries);
                    }
                    submit.Invoke(shown, new object[] { null, EventArgs.Empty });
                    shown.Close();
                }));

                Assert.Null(LastPosted("ApplyForLoan"));
                Assert.IsType<RalnetraTermsDialog>(selector.SelectedItem);
            }
        }

        [Fact]
        public void LeaseApplicationKeepsTheIncomeOfAPanelTheCashierLeft()
        {
            _gateway.Merchant.CreditAppTiers[1].Add(new[] { "ACMA", "ACMA", "0" });
            _gateway.Merchant.CardIdTypes["ACMA"] = new[] { "ACMA" };
            IxtaNia.Properties.Settings.Default["IxtaNia_QUASADEX_Api"] = _gateway.BaseUrl;
            QuataTra.Parameters.Parse(Init);
            var entries = new Dictionary<string, string>
            {
                { "txtSecondaryPhone", "2175550122" }, { "txtDLNum", "D1234567" }, { "cmbDLState", "Illinois" },
                { "txtRoutingNumber", "123456780" }, { "txtAccountNumber", "12345678" }, { "txtMonthlyGrossIncome", "3500" },
                { "listIncomeSource", "Full-time job" }, { "listPayFrequency", "Weekly" }, { "chkDirectDeposit", "1" },
                { "dateTimeLastPaydate", DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") }, { "dateTimeNextPaydate", DateTime.Today.AddDays(4).ToString("yyyy-MM-dd") }
            };
            using (var dlg = new MultiCreditAppDlg(new[] { "ACMA" }, Applicant.Replace("/MonthlyIncome:3500", "")))
            {
                ListBox selector = AllControls(dlg).OfType<ListBox>().Single();
                MethodInfo submit = typeof(MultiCreditAppDlg).GetMethod("BtnSubmit_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                Shared.Run(() => dlg.ShowDialog().ToString(), new DialogScript().On<MultiCreditAppDlg>(shown =>
                {
                    // The cashier keys each panel's fields and goes on with Next; the income panel is
                    // hidden by the time Submit is pressed on the last one.
                    for (int i = 0; i < selector.Items.Count; i++)
                    {
                        selector.SelectedIndex = i;
                        Enter((Control)selector.Items[i], entries);
                    }
                    // The applicant accepts the terms.
                    AllControls(selector.Items.OfType<RalnetraTermsDialog>().Single()).OfType<RadioButton>().Single(r => r.Name == "radioButtonYes").Checked = true;
                    submit.Invoke(shown, new object[] { null, EventArgs.Empty });
                    shown.Close();
                }));

                Assert.NotNull(dlg.Result);
                Assert.True(dlg.Result.Accepted, dlg.Result.RawResponse);
                Dictionary<string, string> posted = LastPosted("ApplyForLoan");
                Assert.Equal("ACMA", posted["APPLICATIONTYPE"]);
                Assert.Equal("6300", posted["CREDITLIMIT"]);
            }
        }

        private string Init => "/ATSID:" + Account + "/MerchantPIN:" + Pin + "/URL:" + _url.Replace("/", "//");

        private const string Applicant = "/FirstName:Ann/LastName:Lee/Address1:1 Main St/City:Springfield/State:IL/Zip:62701"
            + "/SSN:123456789/DOB:1980-03-07/Phone:2175550111/Email:ann@example.com/MonthlyIncome:3500";

        /// <summary>What the cashier types: each named control of the panel gets its entry.</summary>
        private static void Enter(Control panel, Dictionary<string, string> entries)
        {
            foreach (Control c in AllControls(panel).ToList())
            {
                string value;
                if (c.Name == null || !entries.TryGetValue(c.Name, out value))
                    continue;
                if (c is ComboBox combo) combo.SelectedIndex = combo.FindStringExact(value);
                else if (c is CheckBox check) check.Checked = value == "1";
                else if (c is DateTimePicker picker) picker.Value = DateTime.Parse(value);
                else c.Text = value;
            }
        }
    }
}
#endif
