// IxtaNia.dll (005): the rules the payment and result dialogs hold themselves: the check form's
// field and driver's-license rules, the suppressed accepted dialogs, the CVV/AVS override PIN
// dialog, the report list and CSV export, and the account lookup checks.
// Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using IxtaNia;
using Xunit;

namespace Tests
{
    public class IxtaNiaDialogTests
    {
        [Fact]
        public void CheckFormValidatesRoutingAccountAndCheckNumbers()
        {
            string error;
            Assert.True(ACHSaleDlg.ValidateRoutingNumber("011-000-015", out error));
            Assert.False(ACHSaleDlg.ValidateRoutingNumber("01100001", out error));
            Assert.Equal("Routing Number must be 9 digits.", error);
            Assert.False(ACHSaleDlg.ValidateRoutingNumber(" ", out error));
            Assert.Equal("This field is required.", error);

            Assert.True(ACHSaleDlg.ValidateAccountNumber("1234-5678", out error));
            Assert.False(ACHSaleDlg.ValidateAccountNumber("12A45", out error));
            Assert.False(ACHSaleDlg.ValidateAccountNumber(string.Empty, out error));

            Assert.True(ACHSaleDlg.ValidateCheckNumber(string.Empty, out error));
            Assert.False(ACHSaleDlg.ValidateCheckNumber("10x1", out error));
        }

        [Fact]
        public void DriversLicenseIsRequiredOnlyForPersonalChecksAtTheThreshold()
        {
            Assert.True(ACHSaleDlg.IsDLNumberRequired(500m, ACHAccountOwnerTypes.Personal, 500m));
            Assert.False(ACHSaleDlg.IsDLNumberRequired(499.99m, ACHAccountOwnerTypes.Personal, 500m));
            Assert.False(ACHSaleDlg.IsDLNumberRequired(900m, ACHAccountOwnerTypes.Business, 500m));
            // No threshold set (-1) never asks for it.
            Assert.False(ACHSaleDlg.IsDLNumberRequired(900m, ACHAccountOwnerTypes.Personal, -1m));
        }

        [Fact]
        public void SuppressedAcceptedDialogsAnswerWithoutShowing()
        {
            QuataTra p = QuataTra.Parameters;
            bool suppress = p.SuppressAcceptedDialog, suppressPartial = p.SuppressPartialAcceptedDialog, autoPrint = p.AutoPrintReceipt;
            try
            {
                p.AutoPrintReceipt = false;
                p.SuppressAcceptedDialog = true;
                p.SuppressPartialAcceptedDialog = true;
                var result = new SecurePostUIResult(TransactionTypes.Sale);
                using (var accepted = new AcceptedDlg(result))
                using (var partial = new PartialAcceptedDlg(100m, 60m, result))
                {
                    Assert.Equal(DialogResult.OK, accepted.ShowDialog(null));
                    // The partial result goes back to the host, which collects the balance.
                    Assert.Equal(DialogResult.No, partial.ShowDialog(null));
                    Assert.False(accepted.Visible || partial.Visible);
                }
            }
            finally
            {
                p.SuppressAcceptedDialog = suppress;
                p.SuppressPartialAcceptedDialog = suppressPartial;
                p.AutoPrintReceipt = autoPrint;
            }
        }

        [Fact]
        public void OverridePinDialogNeedsAPinBeforeItBypasses()
        {
            using (var dlg = new TimeoutOverridePinDialog("CVV Verification Failed\n"))
            {
                Assert.Equal((int)PINOverrideResults.VoidPaymentResult, dlg.Result);
                string errorAfterEmptySubmit = null;
                bool stayedOpen = false;
                Shared.Run(() => dlg.ShowDialog().ToString(), new DialogScript().On<TimeoutOverridePinDialog>(shown =>
                {
                    ((Button)shown.Controls.Find("btnOverride", true)[0]).PerformClick();
                    var submit = (Button)shown.Controls.Find("btnSubmitPin", true)[0];
                    submit.PerformClick();
                    errorAfterEmptySubmit = shown.Error;
                    stayedOpen = shown.Visible;
                    shown.Controls.Find("txtPin", true)[0].Text = "4321";
                    submit.PerformClick();
                }));

                Assert.Equal("PIN cannot be empty", errorAfterEmptySubmit);
                Assert.True(stayedOpen);
                Assert.Equal((int)PINOverrideResults.BypassPinResult, dlg.Result);
                Assert.Equal("4321", dlg.OverridePIN);
            }
        }

        [Fact]
        public void ReportRecordsAreReadInCentsAndFilteredBySaleTypeAndText()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<TransactionReportDetails><Results>"
                + "<Record><description>Visa</description><accountname>Ann Lee</accountname><amount>1234</amount>"
                + "<orderkeyid>5000001</orderkeyid><transhistorykeyid>1000001</transhistorykeyid><transactionresult>Accepted</transactionresult></Record>"
                + "<Record><description>MasterCard</description><accountname>Bo Chen</accountname><amount>500</amount>"
                + "<orderkeyid>5000002</orderkeyid><transhistorykeyid>1000002</transhistorykeyid><transactionresult>Declined</transactionresult></Record>"
                + "</Results></TransactionReportDetails>");
            List<EODDetail> details = ReportTransactionSearch.ParseRecords(doc.DocumentElement);

            Assert.Equal(2, details.Count);
            Assert.Equal(12.34m, ReportTransactionSearch.ParseAmount(details[0].amount));
            Assert.Equal("1000002", ReportTransactionSearch.Filter(details, "MasterCard", null).Single().transId);
            Assert.Equal("Ann Lee", ReportTransactionSearch.Filter(details, null, "ann").Single().accountName);
            Assert.Empty(ReportTransactionSearch.Filter(details, "Visa", "Chen"));
        }

        [Fact]
        public void CsvExportQuotesFieldsThatNeedIt()
        {
            var report = new ReportUtil(new[] { "Name", "Amount" }, new object[,] { { "Lee, Ann", 12.5m }, { "Say \"hi\"", null } });
            Assert.Equal("Name,Amount\r\n\"Lee, Ann\",12.5\r\n\"Say \"\"hi\"\"\",\r\n", report.ToCsv());
        }

        [Fact]
        public void AccountLookupChecksSsnAndCardNumber()
        {
            string error;
            Assert.True(AccountLookupDlg.ValidateSSN("123-45-6789", out error));
            Assert.False(AccountLookupDlg.ValidateSSN("12345678", out error));
            Assert.True(AccountLookupDlg.ValidateCardNumber("6011 0000 0000 0004", out error));
            Assert.False(AccountLookupDlg.ValidateCardNumber("6011A", out error));
            Assert.False(AccountLookupDlg.ValidateCardNumber("1234", out error));
        }
    }
}
#endif
