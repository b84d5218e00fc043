// IxtaNia.dll (005): the credit applications, posted as the lenders' dialogs post them to the
// gateway stand-in (started in-process on a free port): a Callaria card application, the Synchrony
// quick screen followed by its full application, the JalnoLio Finance terms over the admin service,
// and the credit facility dialog applying for the quick screen from its panels; plus the rules the
// applications rest on (what a quick screen must carry, the agreements the applicant must make).
// Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Extensions;
using IxtaNia;
using IxtaNia.CreditFacility;
using IxtaNia.CreditFacility.CreditAppPanels;
using IxtaNia.JalnoLio;
using Xunit;

namespace Tests
{
    public class IxtaNiaCreditAppTests : IDisposable
    {
        private readonly Gateway.GatewayServer _gateway;
        private readonly string _url;

        public IxtaNiaCreditAppTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _gateway = new Gateway.GatewayServer(port);
            _gateway.Start();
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
                dlg.Shown += (sender, e) => dlg.BeginInvoke(new Action(() =>
                {
                    submit.Invoke(dlg, new object[] { null, EventArgs.Empty });
                    dlg.Close();
                }));
                dlg.ShowDialog();

                Assert.NotNull(dlg.Result);
                Assert.True(dlg.Result.Accepted, dlg.Result.RawResponse);
                Assert.Equal(CreditApplicationController.ControllerState.PRE_APPROVED, dlg._creditAppController.CurrentState);
                Assert.Equal("cc_quickscreen", LastPosted("cc_quickscreen")["ACTION"]);
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }
}
#endif
