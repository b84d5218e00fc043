// IxtaNia.dll (005): the ways in (DraviLio.Process -> SydaFenUI, SecurePostUI.ShowDialog), the merchant
// info and settings they load, MICR and fleet line-item parsing, the receipt HTML and the resources the code reads.
// Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxtaNia;
using IxtaNia.Receipt;
using Xunit;

namespace Tests
{
    public class IxtaNiaEntryTests
    {
        private const string Account = "TEST0";
        private const string DiscountAccount = "TEST1";

        private const string MerchantXml = "<Results><Record><Name>Corner Garage</Name><ZeroInterchange>1</ZeroInterchange>"
            + "<OptCashDiscount>0.04</OptCashDiscount><EODHour>9</EODHour>"
            + "<ReceiptEmail><Server>127.0.0.1</Server><Port>587</Port><Sender>r@merchant.example</Sender><Password /></ReceiptEmail>"
            + "<CardIdTypes><CardIdType><Name>EPXL</Name><AcceptedPaymentTypes><PaymentType>Visa</PaymentType><PaymentType>Debit</PaymentType></AcceptedPaymentTypes></CardIdType></CardIdTypes>"
            + "<CustomerTypes><CustomerType><ID>FLEET</ID><DisplayName>Fleet</DisplayName><IDRequired>1</IDRequired></CustomerType></CustomerTypes>"
            + "</Record></Results>";

        public IxtaNiaEntryTests()
        {
            // The merchants are known from an earlier fetch, so no run here waits on the service.
            LoadMerchantInfo.CacheMerchantInfo("<Results><Record><Name>Plain Garage</Name></Record></Results>", Account, string.Empty);
            LoadMerchantInfo.CacheMerchantInfo(MerchantXml, DiscountAccount, string.Empty);
        }

        [Fact]
        public void JsonSaleRequestOpensTheSaleDialogAndRepliesWithItsResult()
        {
            string request = Path.GetTempFileName();
            File.WriteAllText(request, "{\"transactionType\":\"Sale\",\"merchant\":{\"acctID\":\"" + Account + "\",\"merchantPIN\":\"TEST\"},"
                + "\"transaction\":{\"amount\":25.00}}");
            string amountShown = null;
            Shared.WhenShown<CreditCardSaleDlg>(dlg => { amountShown = dlg.txtAmount.Text; dlg.DialogResult = DialogResult.Cancel; });

            string reply = new DraviLio().Process(request);

            Assert.Equal("25.00", amountShown);
            Assert.StartsWith("[{", reply);
            Assert.Contains("\"status\":\"NONE\"", reply);
        }

        [Fact]
        public void UnreadableRequestAfterMerchantInfoIsReportedInvalid()
        {
            string info = new DraviLio().Process("{\"transactionType\":\"RetrieveMerchantInfo\"}");

            string reply = new DraviLio().Process("not a request");

            Assert.Contains("merchantName", info);
            Assert.Contains("\"status\":\"None\"", reply);
            Assert.DoesNotContain("merchantName", reply);
        }

        [Fact]
        public void SecurePostUIShowsTheDialogOfTheParsedTransactionType()
        {
            new SydaFenUI().InitMerchantInfo();
            QuataTra.Parameters.Parse("/ATSID:" + Account + "/MerchantPIN:TEST/WarnOnPreAuth:0/TransactionType:AUTH/Amount:5.00");
            Form shown = null;
            Shared.WhenShown<CreditCardSaleDlg>(dlg => { shown = dlg; dlg.DialogResult = DialogResult.Cancel; });

            SecurePostUIResult result = new SecurePostUI().ShowDialog();

            Assert.IsType<CreditCardAuthDlg>(shown);
            Assert.StartsWith("RESULT=NONE\r\n", result.ToString());
        }

        [Fact]
        public void CachedMerchantInfoBecomesTheMerchantSettings()
        {
            Assert.True(DalvoNo.Settings.LoadCachedMerchantInfoSettings(DiscountAccount, string.Empty));

            Assert.True(DalvoNo.Settings.ValidMerchant);
            Assert.Equal("Corner Garage", DalvoNo.Settings.MerchantInfo.Name);
            Assert.True(DalvoNo.Settings.MerchantInfo.ZeroInterchange);
            Assert.Equal(0.04m, DalvoNo.Settings.MerchantInfo.OptCashDiscount);
            Assert.Equal(587, DalvoNo.Settings.MerchantReceiptEmailInfo.Port);
            Assert.Equal("EPXL", CardIdTypes.GetDebitCardIdType());
            Assert.True(CardIdTypes.HasEPXDebitPaymentType());
            Assert.True(DalvoNo.Settings.CustomerTypes.Single().IDRequired);
        }

        [Fact]
        public void UnreadableMerchantInfoMakesTheMerchantInvalid()
        {
            LoadMerchantInfo.CacheMerchantInfo("<Results>", "TEST9", string.Empty);

            Assert.False(DalvoNo.Settings.LoadCachedMerchantInfoSettings("TEST9", string.Empty));
            Assert.False(DalvoNo.Settings.ValidMerchant);
        }

        [Fact]
        public void SavedMerchantPinIsStoredEncryptedAndReadBack()
        {
            DalvoNo.Settings.Load();
            string deviceId = DalvoNo.Settings.DeviceId;
            DalvoNo.Settings.MerchantPIN = "4321";
            Assert.True(DalvoNo.Settings.Save());

            DalvoNo.Settings.Load();

            Assert.Equal("4321", DalvoNo.Settings.MerchantPIN);
            Assert.Equal(deviceId, DalvoNo.Settings.DeviceId);
            string file = (string)typeof(DalvoNo).GetField("m_sSettingsFilename", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DalvoNo.Settings);
            string xml = File.ReadAllText(file);
            Assert.Contains("name=\"MerchantPIN\" ev=\"1\"", xml);
            Assert.DoesNotContain("\"4321\"", xml);
        }

        [Fact]
        public void MicrLineFillsTheCheckNumbers()
        {
            QuataTra.Parameters.Micr = "T011000015T 1234567890U 1001 $0000012345$";

            Assert.Equal("011000015", QuataTra.Parameters.RoutingNumber);
            Assert.Equal("1234567890", QuataTra.Parameters.AccountNumber);
            Assert.Equal("1001", QuataTra.Parameters.CheckNumber);
            Assert.Equal(123.45m, QuataTra.Parameters.Amount);
        }

        [Fact]
        public void FleetLineItemWithANoughtQuantityKeepsItsTotal()
        {
            QuataTra.Parameters.Parse("/LineItems:512:001;513:0;510:10.00");

            Assert.Equal("512:001;513:0.0000;518:10.0000;510:10.00", QuataTra.Parameters.LineItems);
        }

        [Fact]
        public void BusinessCheckTakesItsNumberFromTheAuxiliaryField()
        {
            var micr = new MicrParser("U004321U T011000015T 9876543210U");

            Assert.Equal("004321", micr.CheckNumber);
            Assert.Equal("9876543210", micr.AccountNumber);
            Assert.False(new MicrParser().Parse("T01100T 123U"));
        }

        [Fact]
        public void ReceiptHtmlCarriesMerchantTagsAndSignaturePlace()
        {
            var info = new HtmlReceiptInfo
            {
                MerchantName = "A & B Tires",
                MerchantInfo = new[] { "A & B Tires", "100 Main St" },
                TransactionType = "Sale",
                TransactionTags = new System.Collections.Generic.List<Tuple<string, string>> { Tuple.Create("Amount:", "$ 25.00") },
                TransactionResult = "APPROVED",
                SignatureFilename = "sig.tif"
            };

            string html = new HtmlReceipt { ReceiptInfo = info }.ToString();

            Assert.Contains("A &amp; B Tires<br />\n100 Main St", html);
            Assert.Contains("<td>Amount:</td><td style=\"text-align:right\">$ 25.00</td>", html);
            Assert.Contains("<!-- Signature -->", html);
            Assert.DoesNotContain("[[", html);
        }

        [Fact]
        public void EveryResourceLoadsAndTheUpdaterCanBeExtracted()
        {
            foreach (PropertyInfo resource in typeof(IxtaNia.Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType != typeof(System.Resources.ResourceManager) && p.PropertyType != typeof(System.Globalization.CultureInfo)))
            {
                Assert.True(resource.GetValue(null) != null, resource.Name);
            }

            string dir = Path.Combine(Path.GetTempPath(), "IxtaNiaEntryTests");
            string updater = SydaFenUI.ExtractUpdater(dir);
            Assert.Equal("Updater", AssemblyName.GetAssemblyName(updater).Name);
        }
    }
}
#endif
