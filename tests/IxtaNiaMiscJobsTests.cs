// IxtaNia.dll (005): the jobs around the payment dialogs, run from the way in the host uses
// (SydaFenUI) or as their caller in the program calls them: the hardware catalogue and a driver
// download from the configuration dialog, the driver update through 001's Updater, the tread
// loyalty add-on product and its enrollment offered on a sale, the recurring billing set up with a
// sale and the card-ID promotions of a private-label card as the sale dialog loads them. The
// gateway stand-in runs in-process on a free port; the hardware catalogue is a local file
// (tests/IxtaNiaMiscJobsData holds the driver package). Compiled once the tests reference
// IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Gateway;
using IxtaNia;
using Xunit;

namespace Tests
{
    public class IxtaNiaMiscJobsTests : IDisposable
    {
        private const string Driver = "Test Pin Pad";
        /// <summary>The merchant's tread loyalty add-on product: plan 2110, one class guide, one term rate of $49.99.</summary>
        private const string TreadLoyaltyProduct = "<product><planid>2110</planid><plandescription>Tread Loyalty</plandescription><classguideid>31</classguideid>"
            + "<classguides><classguide><classguideid>31</classguideid><classcode>T</classcode></classguide></classguides>"
            + "<termrates><terms><termskeyid>7001</termskeyid><termmonths>36</termmonths><retailrate>49.99</retailrate></terms></termrates></product>";
        private readonly Gateway.GatewayServer _gateway;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "misc-" + Guid.NewGuid().ToString("N"));
        private readonly string _expYear = (DateTime.Today.Year + 2).ToString();

        public IxtaNiaMiscJobsTests()
        {
            _gateway = Shared.StartGateway();
            Directory.CreateDirectory(_dir);

            // What the host exe's .config does in a run: point the services at the stand-in and
            // the hardware catalogue at a local file.
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
            IxtaNia.Properties.Settings.Default["IxtaNia_HardwareCatalog"] = new Uri(Path.Combine(_dir, "SydaFenUISupportedHardware64.xml")).AbsoluteUri;

            // The merchant info is fetched from the stand-in as the program starts.
            File.Delete(Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml"));
            DalvoNo.Settings.Load();
            DalvoNo.Settings.ATSID = _gateway.Merchant.AccountId;
            DalvoNo.Settings.ATSSubID = string.Empty;
            DalvoNo.Settings.MerchantPIN = _gateway.Merchant.MerchantPin;
            DalvoNo.Settings.ConfigPassword = string.Empty;
            DalvoNo.Settings.Save();
        }

        public void Dispose()
        {
            _gateway.Stop();
            DalvoNo.Settings.AddOnProduct = null;
            File.Delete(Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".xml"));
            File.Delete(Shared.AppDataFile("hardware.xml"));
            File.Delete(Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".pr"));
            File.Delete(Shared.AppDataFile("cardidinf.xml"));
            Directory.Delete(_dir, true);
            // The catalogue the program keeps for the day came from this test's files.
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), "atsdevices-*.xml"))
                File.Delete(file);
            SupportedHardware.Reload();
        }

        private static string DataFile(string name, [CallerFilePath] string file = null) => Path.Combine(Path.GetDirectoryName(file), "IxtaNiaMiscJobsData", name);

        /// <summary>The host's init string for the stand-in's merchant ("//" stands for a "/" in a value).</summary>
        private string InitParams(string more) =>
            "/ATSID:" + _gateway.Merchant.AccountId + "/MerchantPIN:" + _gateway.Merchant.MerchantPin + "/URL:" + (_gateway.BaseUrl + "process").Replace("/", "//") + more;

        /// <summary>
        /// Writes the hardware catalogue offering the driver in the given version, with the package
        /// beside it, and makes the program read it afresh (the catalogue is kept for the day).
        /// </summary>
        private void PublishDriver(string version)
        {
            string package = Path.Combine(_dir, "TestPinPad.zip");
            File.Copy(DataFile("TestPinPad.zip"), package, true);
            string md5;
            using (var hash = MD5.Create())
                md5 = BitConverter.ToString(hash.ComputeHash(File.ReadAllBytes(package))).Replace("-", "").ToLower();
            File.WriteAllText(Path.Combine(_dir, "SydaFenUISupportedHardware64.xml"),
                "<SydaFenUISupportedHardware><CardReaders><Hardware><Name>" + Driver + "</Name>"
                + "<Version date=\"01/02/2025\" size=\"1 KB\">" + version + "</Version>"
                + "<Package href=\"" + new Uri(package).AbsoluteUri + "\" md5=\"" + md5 + "\">TestPinPad.zip</Package>"
                + "</Hardware></CardReaders></SydaFenUISupportedHardware>");
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), "atsdevices-*.xml"))
                File.Delete(file);
            SupportedHardware.Reload();
        }

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Keys a good card into the sale dialog and presses Process.</summary>
        private void KeyCardAndProcess(CreditCardSaleDlg dlg)
        {
            dlg.txtCCNumber.Text = "4111111111111111";
            dlg.txtCCName.Text = "Pat Doe";
            dlg.cmbExpMo.Text = "12";
            dlg.cmbExpYr.Text = _expYear;
            Find<TextBox>(dlg, "txtBillZip").Text = "62701";
            dlg.btnProcess.PerformClick();
        }

        private void MerchantAddOnProductCache(string productXml)
        {
            Assert.True(IxtaNia.Axiom.MerchantAddOnProduct.CacheMerchantAddOnProductXml(productXml, _gateway.Merchant.AccountId, string.Empty));
        }

        private Dictionary<string, string> LastPosted(string action)
        {
            lock (_gateway.Posted)
                return _gateway.Posted.Last(p => string.Equals(p["ACTION"], action, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The processes this test run started whose command line names the file.</summary>
        internal static List<Process> ChildProcesses(string file)
        {
            var children = new List<Process>();
            int self = Process.GetCurrentProcess().Id;
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid))
                    continue;
                try
                {
                    string stat = File.ReadAllText(dir + "/stat");
                    // The parent id is the second field after the command name in parentheses.
                    int parent = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                    if (parent == self && File.ReadAllText(dir + "/cmdline").Contains(file))
                        children.Add(Process.GetProcessById(pid));
                }
                catch (Exception) { }
            }
            return children;
        }

        [Fact]
        public void DriverUpdateInTheCatalogueIsHandedToTheUpdaterWhichDownloadsAndUnpacksIt()
        {
            // An installed driver (the program's local hardware settings), older than the catalogue's.
            string driver = Path.Combine(_dir, "TestPinPad.dll");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Topaz.dll"), driver);
            Directory.CreateDirectory(Path.GetDirectoryName(Shared.AppDataFile("hardware.xml")));
            File.WriteAllText(Shared.AppDataFile("hardware.xml"), "<configuration><CR_TestPinPad><setting name=\"HardwareName\" value=\"" + Driver
                + "\" /><setting name=\"Location\" value=\"" + driver + "\" /></CR_TestPinPad></configuration>");
            PublishDriver("9.0.0.0");
            string work = Path.Combine(Path.GetTempPath(), "IxberaUpdate");
            if (Directory.Exists(work))
                Directory.Delete(work, true);
            var host = new SydaFenUI();

            Assert.Equal("RESULT=SUCCESS\r\nDETAIL=Updates available: " + Driver + " 9.0.0.0\r\n", host.CheckForUpdates(false));
            Assert.Equal("Update in progress", host.CheckForUpdate());

            // The updater runs on its own: it finds the package in the catalogue, checks and unpacks
            // it, then fails to start its installer and waits for the user, so it is ended here.
            string unpacked = Path.Combine(work, "TestPinPad", "TestPinPad.msi");
            for (int i = 0; i < 600 && !File.Exists(unpacked); i++)
                Thread.Sleep(100);
            List<Process> updaters = ChildProcesses(Path.Combine(work, "Updater.exe"));
            foreach (Process updater in updaters)
                updater.Kill();
            Assert.Single(updaters);
            Assert.True(File.Exists(unpacked));
        }

        [Fact]
        public void ConfigDialogOffersTheCatalogueDriverAndItsDownloadStopsAtTheSetupThatCannotRunHere()
        {
            PublishDriver("2.0.0.0");
            // As on a machine where no driver was downloaded before.
            if (Directory.Exists(Path.Combine(Path.GetTempPath(), "Ixbera")))
                Directory.Delete(Path.Combine(Path.GetTempPath(), "Ixbera"), true);
            string[] readers = null;
            using (var script = new DialogScript(90)
                .On<ConfigDlg>(dlg =>
                {
                    var combo = Find<ComboBox>(dlg, "cmbCardReader");
                    readers = combo.Items.Cast<string>().ToArray();
                    combo.SelectedItem = "* " + Driver;
                    Find<Button>(dlg, "btnDownload").PerformClick();
                    dlg.DialogResult = DialogResult.Cancel;
                })
                .Answer("Cancel"))
            {
                string result = new SydaFenUI().ShowConfigDialog(InitParams("/SelectedTab:Hardware"));

                script.AssertDone();
                Assert.Equal(string.Empty, result);
                Assert.Equal(new[] { "ERROR: Access denied" }, script.Texts);
            }
            Assert.Contains("* " + Driver, readers);
            Assert.Contains("MagTek USB Swipe Reader", readers);
            // The package was downloaded and unpacked; its installer is not a program this machine runs.
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "Ixbera", "setup.exe")));
        }

        [Fact]
        public void SaleWithRecurringBillingSendsTheScheduleWithTheCharge()
        {
            string result;
            using (var script = new DialogScript(90)
                .On<CreditCardSaleDlg>(KeyCardAndProcess)
                .On<AcceptedDlg>(dlg => dlg.DialogResult = DialogResult.OK))
            {
                result = new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:25.00/EnableRecur:1/RecurCreate:1/RecurBillingCycle:2/RecurBillMax:6/RecurAmount:20.00"));
                script.AssertDone();
            }

            Assert.StartsWith("RESULT=SUCCESS\r\n", result);
            Dictionary<string, string> posted = LastPosted("cc_sale");
            Assert.Equal("25.00", posted["AMOUNT"]);
            Assert.Equal("1", posted["RECURCREATE"]);
            Assert.Equal("2", posted["RECURBILLINGCYCLE"]);
            Assert.Equal("6", posted["RECURBILLINGMAX"]);
            Assert.Equal("20.00", posted["RECURAMOUNT"]);
            // The first charge of the schedule is tomorrow at the earliest.
            Assert.Equal("1", posted["RECURSTART"]);
        }

        [Fact]
        public void TreadLoyaltyIsOfferedOnATireSaleOfAnAximMerchantAndItsEnrollmentChargesTheProductFee()
        {
            _gateway.Merchant.CardIdTypes["AXIM"] = new[] { "AXIM" };
            _gateway.Merchant.Info["TreadLoyaltyAmount"] = "500";
            // The merchant's add-on product is known from an earlier fetch (the program keeps it 12 hours).
            MerchantAddOnProductCache(TreadLoyaltyProduct);
            decimal fee = 0m;
            string result;
            using (var script = new DialogScript(90)
                .Answer("Yes")
                .On<IxtaNia.Axiom.Enrollment.EnrollmentPrompt>(prompt => Find<Button>(prompt, "btnYes").PerformClick())
                .On<CreditCardSaleDlg>(KeyCardAndProcess)
                .On<IxtaNia.Axiom.Enrollment.EnrollmentForm>(form =>
                {
                    fee = form.Controls.Find("cardLayout", true).Single().Controls.OfType<IxtaNia.Axiom.Enrollment.Panels.EnrollmentFeePanel>().Single().EnrollmentFee;
                    form.DialogResult = DialogResult.Cancel;
                }, form => Find<Label>(form, "txtFee").Text == 49.99m.ToString("c"))
                .Answer("Yes")
                .Answer("OK")
                .On<AcceptedDlg>(dlg => dlg.DialogResult = DialogResult.OK))
            {
                result = new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:600.00"));
                script.AssertDone();
                Assert.Equal(new[] { "Does this order include 4 tires?", "Are you sure you want to cancel Tread Loyalty enrollment?", "1stMILE Tread Loyalty enrollment canceled!" }, script.Texts);
            }

            Assert.Equal("2110", DalvoNo.Settings.AddOnProduct.PlanId);
            Assert.Equal(49.99m, fee);
            Assert.StartsWith("RESULT=SUCCESS\r\n", result);
            Assert.Equal("600.00", LastPosted("cc_sale")["AMOUNT"]);
        }

        [Fact]
        public void AddOnProductOfAnAximMerchantIsFetchedFromTheServiceAndKept()
        {
            _gateway.Merchant.CardIdTypes["AXIM"] = new[] { "AXIM" };
            _gateway.Merchant.AddOnProducts.Add(XElement.Parse(TreadLoyaltyProduct));
            File.Delete(Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".pr"));
            DalvoNo.Settings.AddOnProduct = null;
            using (var script = new DialogScript(90))
            {
                // The program starting on the merchant of its settings.
                new SydaFenUI().InitMerchantInfo();
                script.AssertDone();
            }

            Assert.Equal("Tread Loyalty", DalvoNo.Settings.AddOnProduct.PlanDescription);
            // The enrollment fee is the product's first term rate.
            Assert.Equal(49.99m, DalvoNo.Settings.AddOnProductRate);
            Assert.True(File.Exists(Shared.AppDataFile("mi_" + _gateway.Merchant.AccountId + ".pr")));
        }

        /// <summary>The sale dialog has cut its promotion list down to the one applied (RequirePromoCode), as it settles for a store card.</summary>
        private static bool PromotionApplied(CreditCardSaleDlg dlg)
        {
            var promotions = Find<ComboBox>(dlg, "comboPromoCodes");
            return promotions.Items.Count == 1 && promotions.SelectedIndex == 0;
        }

        [Fact]
        public void PromotionsOfAStoreCardFoundFromTheSaleComeFromItsCardIdInfoAndAreKept()
        {
            StoreAccount account = _gateway.StoreAccounts.Single(a => a.CardType == "GEMY");
            File.Delete(Shared.AppDataFile("cardidinf.xml"));
            string[] promotions = null;
            using (var script = new DialogScript(90)
                .On<CreditCardSaleDlg>(dlg => ((ToolStripMenuItem)typeof(CreditCardSaleDlg).GetField("mnuLookupGEMY", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).PerformClick())
                .On<AccountLookupDlg>(dlg =>
                {
                    Find<TextBox>(dlg, "txtSSN").Text = account.SSN;
                    Find<TextBox>(dlg, "txtBillZip").Text = account.Zip;
                    Find<Button>(dlg, "btnLookup").PerformClick();
                })
                .On<AccountLookupResultDlg>(dlg =>
                {
                    Find<Control>(dlg, "txtPhotoIDNumber").Text = "D1234567";
                    Find<Control>(dlg, "txtPhotoIDExpDate").Text = "12/2030";
                    Find<Button>(dlg, "btnOK").PerformClick();
                })
                .On<CreditCardSaleDlg>(dlg =>
                {
                    promotions = Find<ComboBox>(dlg, "comboPromoCodes").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    dlg.DialogResult = DialogResult.Cancel;
                }, PromotionApplied))
            {
                // With MagnePrint on (MP) the program keeps card-ID info for the day.
                new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:800.00/MP:98052"));
                script.AssertDone();
            }

            // The promotion applied is the one with the highest minimum under the amount.
            Assert.Equal(new[] { "12 Months No Interest ($750 min)" }, promotions);
            Assert.Contains("{0112|12 Months No Interest|750}", File.ReadAllText(Shared.AppDataFile("cardidinf.xml")));
        }

        [Fact]
        public void PhotoIdStateChosenOnALookupIsChosenAgainOnTheNext()
        {
            _gateway.Merchant.CardIdFieldOptions["ALNC"] = "appfirstname:2|applastname:2";
            var account = new StoreAccount("ALNC", "7000246824682466", "555667777", "Kim", "Ray", "2 Pine Rd", "Peoria", "IL", "61602", "3095550100", 0m, 1500m);
            lock (_gateway.Posted)
                _gateway.StoreAccounts.Add(account);
            Action<CreditCardSaleDlg> lookUp = dlg => ((ToolStripMenuItem)typeof(CreditCardSaleDlg).GetField("mnuLookupALNC", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).PerformClick();
            Action<AccountLookupDlg> findAccount = dlg =>
            {
                Find<TextBox>(dlg, "txtSSN").Text = account.SSN;
                Find<TextBox>(dlg, "txtBillZip").Text = account.Zip;
                Find<Button>(dlg, "btnLookup").PerformClick();
            };
            string state = null;
            using (var script = new DialogScript(90)
                .On(lookUp)
                .On(findAccount)
                .On<AccountLookupResultDlg>(dlg =>
                {
                    Find<Control>(dlg, "txtPhotoIDNumber").Text = "D1234567";
                    Find<ComboBox>(dlg, "cmbPhotoIDState").SelectedItem = "Illinois";
                    Find<Button>(dlg, "btnOK").PerformClick();
                })
                .On(lookUp)
                .On(findAccount)
                .On<AccountLookupResultDlg>(dlg =>
                {
                    state = Find<ComboBox>(dlg, "cmbPhotoIDState").Text;
                    dlg.DialogResult = DialogResult.Cancel;
                })
                .On<AccountLookupDlg>(dlg => dlg.Close())
                .On<CreditCardSaleDlg>(dlg => dlg.DialogResult = DialogResult.Cancel))
            {
                new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:80.00"));
                script.AssertDone();
            }

            Assert.Equal("Illinois", state);
        }

        [Fact]
        public void TheStoreCardPromotionAppliedIsTheHighestMinimumUnderTheAmountWhateverTheirOrder()
        {
            // The program's card-ID info lists the promotions from the highest minimum down.
            string[] promos = _gateway.Merchant.CardIdPromoCodes["GEMY"];
            _gateway.Merchant.CardIdPromoCodes["GEMY"] = Enumerable.Reverse(promos).ToArray();
            File.Delete(Shared.AppDataFile("cardidinf.xml"));
            StoreAccount account = _gateway.StoreAccounts.Single(a => a.CardType == "GEMY");
            string[] promotions = null;
            using (var script = new DialogScript(90)
                .On<CreditCardSaleDlg>(dlg =>
                {
                    dlg.txtCCNumber.Text = account.CardNumber;
                    typeof(CreditCardSaleDlg).GetMethod("txtCCNumber_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { dlg.txtCCNumber, EventArgs.Empty });
                })
                .On<CreditCardSaleDlg>(dlg =>
                {
                    promotions = Find<ComboBox>(dlg, "comboPromoCodes").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    dlg.DialogResult = DialogResult.Cancel;
                }, PromotionApplied))
            {
                new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:800.00"));
                script.AssertDone();
            }

            Assert.Equal(new[] { "12 Months No Interest ($750 min)" }, promotions);
        }

        [Fact]
        public void AKeyedStoreCardIsKnownByItsProgramAndOffersItsPromotions()
        {
            StoreAccount account = _gateway.StoreAccounts.Single(a => a.CardType == "GEMY");
            string[] promotions = null;
            using (var script = new DialogScript(90)
                .On<CreditCardSaleDlg>(dlg =>
                {
                    // The number typed, then the box left.
                    dlg.txtCCNumber.Text = account.CardNumber;
                    typeof(CreditCardSaleDlg).GetMethod("txtCCNumber_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { dlg.txtCCNumber, EventArgs.Empty });
                })
                .On<CreditCardSaleDlg>(dlg =>
                {
                    promotions = Find<ComboBox>(dlg, "comboPromoCodes").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    dlg.DialogResult = DialogResult.Cancel;
                }, PromotionApplied))
            {
                new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:300.00"));
                script.AssertDone();
            }

            Assert.Equal(new[] { "6 Months No Interest ($199 min)" }, promotions);
        }

        [Fact]
        public void AStoreCardWithNoPromotionForTheAmountIsKeyedWithAnEmptyPromotionList()
        {
            // The program's only promotion has no minimum, which isn't offered from $199 up.
            _gateway.Merchant.CardIdFieldOptions["ALNC"] = "appfirstname:2|applastname:2";
            _gateway.Merchant.CardIdPromoCodes["ALNC"] = new[] { "0000|Standard Purchase|0" };
            var account = new StoreAccount("ALNC", "7000246824682466", "555667777", "Kim", "Ray", "2 Pine Rd", "Peoria", "IL", "61602", "3095550100", 0m, 1500m);
            lock (_gateway.Posted)
                _gateway.StoreAccounts.Add(account);
            File.Delete(Shared.AppDataFile("cardidinf.xml"));
            int promotions = -1;
            using (var script = new DialogScript(90)
                .On<CreditCardSaleDlg>(dlg =>
                {
                    dlg.txtCCNumber.Text = account.CardNumber;
                    typeof(CreditCardSaleDlg).GetMethod("txtCCNumber_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { dlg.txtCCNumber, EventArgs.Empty });
                })
                .On<CreditCardSaleDlg>(dlg =>
                {
                    promotions = Find<ComboBox>(dlg, "comboPromoCodes").Items.Count;
                    dlg.DialogResult = DialogResult.Cancel;
                }, dlg => Find<ComboBox>(dlg, "comboPromoCodes").Visible))
            {
                new SydaFenUI().ShowCreditCardForm(InitParams("/TransactionType:SALE/Amount:800.00"));
                script.AssertDone();
            }

            Assert.Equal(0, promotions);
        }
    }
}
#endif
