// The back-office jobs of 005 that go over SOAP (UIDLLAdminService), run against the gateway
// stand-in in-process on a free port: the end-of-day summary from the host's way in (SydaFenUI), and the
// merchant info fetch through the program's fetch dialog into its merchant settings. Compiled once
// the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxtaNia;
using Xunit;

namespace Tests
{
    public class IxtaNiaSoapTests : IDisposable
    {
        private readonly Gateway.GatewayServer _gateway;

        public IxtaNiaSoapTests()
        {
            _gateway = Shared.StartGateway();

            // What the host exe's .config does in a run: point the service URL at the stand-in.
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
            QuataTra.Parameters.ATSID = _gateway.Merchant.AccountId;
            QuataTra.Parameters.MerchantPIN = _gateway.Merchant.MerchantPin;
        }

        public void Dispose() => _gateway.Stop();

        [Fact]
        public void EndOfDaySummaryShowsPostedSalesLessRefundsPerCardType()
        {
            string visa = Post("action", "cc_sale", "ccnum", "4111111111111111", "amount", "12.50");
            Post("action", "cc_sale", "ccnum", "5454545454545454", "amount", "7.25");
            Post("action", "cc_credit", "historykeyid", HistoryId(visa), "amount", "2.50");
            string amex = Post("action", "cc_sale", "ccnum", "378282246310005", "amount", "40.00");
            Post("action", "cc_void", "historykeyid", HistoryId(amex));
            Post("action", "cc_sale", "ccnum", "4111111111111112", "amount", "99.00");

            List<string> rows = null;
            Shared.Run(() => new SydaFenUI().ShowTransactionSearchDialog("/ATSID:" + _gateway.Merchant.AccountId + "/MerchantPIN:" + _gateway.Merchant.MerchantPin + "/ReportActionType:EODREPORT"),
                new DialogScript().On<EndOfDaySummaryDialog>(dialog =>
                {
                    var grid = (DataGridView)dialog.Controls.Find("dgvEodSummary", true).Single();
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToList();
                    dialog.Close();
                }, Loaded));

            Assert.Contains("Visa=" + 10m.ToString("C"), rows);
            Assert.Contains("MasterCard=" + 7.25m.ToString("C"), rows);
            Assert.DoesNotContain(rows, r => r.StartsWith("AMEX="));
            Assert.Contains("End of Day Report=Total Sales: " + 17.25m.ToString("C"), rows);
        }

        [Fact]
        public void MerchantInfoFetchBecomesTheMerchantSettings()
        {
            _gateway.Merchant.Info["Name"] = "Corner Garage";
            _gateway.Merchant.Info["OptCashDiscount"] = "0.04";
            _gateway.Merchant.Info["EODHour"] = "9";

            // As the configuration dialog checks an account: the dialog fetches, caches and loads it.
            using (var dialog = new LoadMerchantInfoDlg { AccountID = _gateway.Merchant.AccountId, SubID = string.Empty, MerchantPIN = _gateway.Merchant.MerchantPin })
                Assert.Equal("OK", Shared.Run(() => dialog.ShowDialog().ToString(), new DialogScript()));

            Assert.True(DalvoNo.Settings.ValidMerchant);
            Assert.Equal("Corner Garage", DalvoNo.Settings.MerchantInfo.Name);
            Assert.Equal(0.04m, DalvoNo.Settings.MerchantInfo.OptCashDiscount);
            Assert.Equal(9, DalvoNo.Settings.MerchantInfo.EODHour);
            Assert.True(DalvoNo.Settings.IsCreditAppPermitted("GEMY"));
        }

        /// <summary>A card transaction as the program's transaction classes post it to the gateway; returns the answer.</summary>
        private string Post(params string[] fields)
        {
            var form = new NameValueCollection
            {
                { "acctid", _gateway.Merchant.AccountId }, { "merchantpin", _gateway.Merchant.MerchantPin },
                { "expmon", "12" }, { "expyear", (DateTime.Today.Year + 2).ToString(CultureInfo.InvariantCulture) }
            };
            for (int i = 0; i + 1 < fields.Length; i += 2)
                form[fields[i]] = fields[i + 1];
            using (var web = new WebClient())
                return Encoding.UTF8.GetString(web.UploadValues(_gateway.BaseUrl + "process", form));
        }

        private static string HistoryId(string answer) => Regex.Match(answer, @"historyid=(\d+)").Groups[1].Value;

        /// <summary>The end-of-day dialog has done its loading: it ends by showing the summary tab, which greys the deposit tab.</summary>
        internal static bool Loaded(EndOfDaySummaryDialog dialog) =>
            dialog.Controls.Find("btnCashDiscountDeposit", true).Single().BackColor == Color.FromArgb(169, 169, 169);
    }
}
#endif
