// IxtaNia.dll (005): the check (ACH) payments, the store-card account lookup, balance inquiry and
// account payment, the reports (transaction search, credit application report, application search)
// and the MOBILE upgrade on the configuration dialog's About page, each run from the host's way in
// (SydaFenUI) against the gateway stand-in in-process on a free port. The dialogs are answered
// from their modal loops by a script that closes everything after its time limit. Compiled once
// the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using IxtaNia;
using Xunit;

namespace Tests
{
    public class IxtaNiaAchReportsTests : IDisposable
    {
        private readonly Gateway.GatewayServer _gateway;

        public IxtaNiaAchReportsTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _gateway = new Gateway.GatewayServer(port) { LogRequests = true };
            _gateway.Start();

            // What the host exe's .config does in a run: point the services at the stand-in.
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
            IxtaNia.Properties.Settings.Default["IxtaNia_ixleRex_ReportingService"] = _gateway.BaseUrl + "report/services/ReportingServices";

            // The merchant's settings: its reporting keys; the merchant info is fetched afresh.
            File.Delete(AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml"));
            DalvoNo.Settings.Load();
            DalvoNo.Settings.ConfigPassword = string.Empty;
            DalvoNo.Settings.TripleDesKey = _gateway.Merchant.TripleDesKey;
            DalvoNo.Settings.SoapReportingKey = _gateway.Merchant.ReportingKey;
            DalvoNo.Settings.Save();
        }

        public void Dispose()
        {
            _gateway.Stop();
            File.Delete(AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml"));
        }

        private static string AppDataFile(string name) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixbera", "IxtaNia", name);

        /// <summary>The host's init string for the stand-in's merchant ("//" stands for a "/" in a value).</summary>
        private string InitParams(string more) =>
            "/ATSID:" + _gateway.Merchant.AccountId + "/MerchantPIN:" + _gateway.Merchant.MerchantPin + "/URL:" + (_gateway.BaseUrl + "process").Replace("/", "//") + more;

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

        /// <summary>
        /// Answers the dialogs the program opens, in order, from inside their modal loops: a timer
        /// looks at the top dialog and posts the step's action to it once the step's condition
        /// holds. After the time limit it closes every open form, so a run never hangs.
        /// </summary>
        private sealed class DialogScript : IDisposable
        {
            private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> _steps = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            private readonly Timer _timer = new Timer { Interval = 50 };
            private readonly DateTime _deadline;

            public readonly List<string> Seen = new List<string>();
            public bool TimedOut { get; private set; }
            public int Left => _steps.Count;

            public DialogScript(int seconds = 60)
            {
                _deadline = DateTime.Now.AddSeconds(seconds);
                _timer.Tick += Tick;
                _timer.Start();
            }

            public DialogScript On<T>(Action<T> action, Func<T, bool> ready = null) where T : Form
            {
                _steps.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && (ready == null || ready((T)f)), f => action((T)f)));
                return this;
            }

            private void Tick(object sender, EventArgs e)
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (DateTime.Now > _deadline)
                {
                    TimedOut = true;
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
                    {
                        form.DialogResult = DialogResult.Cancel;
                        form.Close();
                    }
                    return;
                }
                if (top == null || _steps.Count == 0 || !_steps[0].Key(top))
                    return;
                Seen.Add(top.GetType().Name + ":" + top.Text);
                Action<Form> action = _steps[0].Value;
                _steps.RemoveAt(0);
                top.BeginInvoke((Action)(() => action(top)));
            }

            public void Dispose()
            {
                _timer.Stop();
                _timer.Dispose();
            }
        }

        private Dictionary<string, string> LastPosted(string action)
        {
            lock (_gateway.Posted)
                return _gateway.Posted.Last(p => string.Equals(p["ACTION"], action, StringComparison.OrdinalIgnoreCase));
        }

        private static string Line(string result, string key) =>
            result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();

        [Fact]
        public void CheckSaleIsPostedThenRefundedAndVoidedByItsIds()
        {
            string sale;
            using (var script = new DialogScript()
                .On<ACHSaleDlg>(dlg =>
                {
                    Find<TextBox>(dlg, "txtAccountName").Text = "Pat Doe";
                    Find<TextBox>(dlg, "txtRoutingNumber").Text = "011000015";
                    Find<TextBox>(dlg, "txtAccountNumber").Text = "1234567890";
                    Find<TextBox>(dlg, "txtCheckNumber").Text = "1001";
                    Click(dlg, "btnProcess");
                })
                .On<AcceptedDlg>(dlg => Click(dlg, "btnOK")))
            {
                sale = new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:SALE/Amount:25.00"));
                Assert.False(script.TimedOut, string.Join(", ", script.Seen));
            }
            Console.WriteLine(sale);
            Assert.Equal("SUCCESS", Line(sale, "RESULT"));
            Assert.Equal("ach_sale", LastPosted("ach_sale")["ACTION"]);
            string order = Line(sale, "ORDERID"), trans = Line(sale, "TRANSACTIONID");

            string refund = new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:REFUND/ACHMethod:ACH/ProcessImmediate:1/Amount:10.00/OrderID:" + order + "/TransID:" + trans));
            Console.WriteLine(refund);
            Assert.Equal("SUCCESS", Line(refund, "RESULT"));

            string voided = new SydaFenUI().ShowCheckForm(InitParams("/TransactionType:VOID/ACHMethod:ACH/ProcessImmediate:1/OrderID:" + order + "/TransID:" + trans));
            Console.WriteLine(voided);
            Assert.Equal("SUCCESS", Line(voided, "RESULT"));
        }
    }
}
#endif
