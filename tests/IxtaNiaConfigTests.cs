// IxtaNia.dll (005): the configuration dialog as the host opens it (SydaFenUI.ShowConfigDialog):
// the merchant account is checked against the gateway stand-in, a changed setting comes back in
// the result and is saved to settings.xml, from where the program reads it again. Plus the
// masking of sensitive fields on the sale and token dialogs. Compiled once the tests reference
// IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxtaNia;
using Xunit;

namespace Tests
{
    public class IxtaNiaConfigTests : IDisposable
    {
        private readonly Gateway.GatewayServer _gateway;

        public IxtaNiaConfigTests()
        {
            _gateway = Shared.StartGateway();

            // What the host exe's .config does in a run: point the service URL at the stand-in.
            IxtaNia.Properties.Settings.Default["IxtaNia_com_talmetro_trans_UIDLLService"] = _gateway.BaseUrl + "UIDLLAdminService/services/UIDLLServices";
        }

        public void Dispose() => _gateway.Stop();

        [Fact]
        public void ConfigDialogChecksTheAccountAndSavesAChangedSettingToSettingsXml()
        {
            string account = _gateway.Merchant.AccountId;
            _gateway.Merchant.Info["Name"] = "Config Garage";
            // No merchant info at hand, so it is fetched from the gateway before the dialog opens.
            File.Delete(Shared.AppDataFile("mi_" + account + ".xml"));
            DalvoNo.Settings.Load();
            DalvoNo.Settings.ATSID = account;
            DalvoNo.Settings.ATSSubID = string.Empty;
            DalvoNo.Settings.MerchantPIN = _gateway.Merchant.MerchantPin;
            DalvoNo.Settings.EnableRecur = false;
            // No password prompt in front of the dialog.
            DalvoNo.Settings.ConfigPassword = string.Empty;
            DalvoNo.Settings.Save();

            string[] tabs = null;
            Shared.WhenShown<ConfigDlg>(dlg =>
            {
                tabs = ((ListBox)dlg.Controls.Find("itemSelector", true).Single()).Items.Cast<string>().Where(t => !t.Contains("SPACER")).ToArray();
                ((CheckBox)dlg.Controls.Find("chkEnableRecur", true).Single()).Checked = true;
                ((Button)dlg.AcceptButton).PerformClick();
            });

            string result = new SydaFenUI().ShowConfigDialog("/SelectedTab:TransactionTypes");

            Assert.Equal(new[] { "Account", "Receipt", "Startup", "Transaction Options", "Transaction Types", "Credit Facility",
                "Hardware", "Signature Pad", "ACH", "Check Scanner", "Updates", "About" }, tabs);
            Assert.Contains("/ATSID:" + account + "/", result);
            Assert.Contains("/EnableRecur:1", result);
            Assert.Equal("Config Garage", DalvoNo.Settings.MerchantInfo.Name);

            DalvoNo.Settings.EnableRecur = false;
            Assert.True(DalvoNo.Settings.Load());
            Assert.True(DalvoNo.Settings.EnableRecur);
            Assert.Equal(account, DalvoNo.Settings.ATSID);
        }

        [Fact]
        public void RefusedAccountIsReportedAsAnInvalidMerchant()
        {
            DalvoNo.Settings.ValidMerchant = true;
            using (var dlg = new LoadMerchantInfoDlg { AccountID = _gateway.Merchant.AccountId, SubID = string.Empty, MerchantPIN = "WRONG" })
                Assert.Equal("Abort", Shared.Run(() => dlg.ShowDialog().ToString(), new DialogScript()));
            Assert.False(DalvoNo.Settings.ValidMerchant);
        }

        [Fact]
        public void SensitiveBoxShowsOnlyTheLastDigitsUntilItIsEdited()
        {
            using (var form = new Form())
            {
                var amount = new TextBox { TabIndex = 0 };
                var box = new SensitiveTextBox { LengthDataShown = 4, TabIndex = 1 };
                form.Controls.Add(amount);
                form.Controls.Add(box);
                // As the dialogs do after InitializeComponent: the mask goes beside the box.
                form.Controls.Add(box.Mask);
                form.Show();
                box.Text = "4111111111111111";

                Assert.Equal("••••••••••••1111", box.Mask.Text);
                Assert.Equal("4111111111111111", box.Text);
                Assert.True(box.Mask.Visible);
                Assert.False(box.Visible);

                box.Clear();
                Assert.Equal(string.Empty, box.Mask.Text);
            }
        }
    }
}
#endif
