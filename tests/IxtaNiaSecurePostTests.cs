// IxtaNia.dll (005): the transaction layer (SecurePostBase and its card, token, gift card, ACH,
// account payment and cash sale classes) posting to the gateway stand-in, started in-process on a
// free port, as the payment dialogs call it. Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System;
using System.Collections.Generic;
using System.Linq;
using IxtaNia;
using Xunit;

namespace Tests
{
    public class IxtaNiaSecurePostTests : IDisposable
    {
        private const string Visa = "4111111111111111";
        private readonly Gateway.GatewayServer _gateway;
        private readonly string _url;
        private readonly string _expYear = (DateTime.Today.Year + 2).ToString();

        public IxtaNiaSecurePostTests()
        {
            _gateway = Shared.StartGateway();
            // settings.xml's URL points the program at the stand-in's form-POST route.
            _url = _gateway.BaseUrl + "process";
        }

        public void Dispose() => _gateway.Stop();

        private string Account => _gateway.Merchant.AccountId;
        private string Pin => _gateway.Merchant.MerchantPin;

        private SecurePostCC Card(string number, string amount)
        {
            return new SecurePostCC(Account, "1", Pin, _url)
            {
                CCNumber = number, ExpMonth = "12", ExpYear = _expYear, Amount = amount, CCName = "Pat Doe", BillZip = "62701"
            };
        }

        /// <summary>The last request the gateway got with the action, as it was posted (upper-case keys).</summary>
        private Dictionary<string, string> LastPosted(string action)
        {
            lock (_gateway.Posted)
                return _gateway.Posted.Last(p => string.Equals(p["ACTION"], action, StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void CardSaleIsApprovedForAGoodCard()
        {
            var sale = Card(Visa, "10.00");

            Assert.True(sale.ProcessSale());

            Assert.True(sale.Result.Accepted, sale.Result.RawResponse);
            Assert.Equal("10.00", sale.Result.Amount);
            Assert.Equal("Visa", sale.Result.PayType);
            Assert.False(string.IsNullOrEmpty(sale.Result.TransactionID));
            Assert.False(string.IsNullOrEmpty(sale.Result.OrderID));
        }

        [Fact]
        public void CardSaleIsDeclinedForABadCard()
        {
            var sale = Card("4111111111111112", "10.00");

            Assert.True(sale.ProcessSale());

            Assert.False(sale.Result.Accepted);
            Assert.Equal("Invalid card number", sale.Result.DeclineReason);
            Assert.Equal("Invalid card number", SecurePostBase.GetDeclineReason(sale.Result.AuthCode));
        }

        [Fact]
        public void SaleSendsCardAndCustomerButNoEmptyFields()
        {
            var sale = Card(Visa, "10.00");
            sale.TaxAmount = "0.80";

            sale.ProcessSale();

            var posted = LastPosted("cc_sale");
            Assert.Equal(Visa, posted["CCNUM"]);
            Assert.Equal("12", posted["EXPMON"]);
            Assert.Equal("0.80", posted["TAXAMOUNT"]);
            Assert.Equal("62701", posted["CI_BILLZIP"]);
            Assert.False(posted.ContainsKey("CVV2"));
            Assert.False(posted.ContainsKey("TRACK2"));
        }

        [Fact]
        public void GiftCardBalanceFollowsIssueAddValueAndSale()
        {
            const string gift = "6035710000000000";
            Func<string, SecurePostGiftCard> card = amount => new SecurePostGiftCard(Account, "1", Pin, _url) { CCNumber = gift, Amount = amount };

            var issue = card("25.00");
            Assert.True(issue.ProcessIssue());
            Assert.Equal("25.00", issue.Result.Balance);
            var add = card("10.00");
            add.ProcessAddValue();
            Assert.Equal("35.00", add.Result.Balance);

            // A sale for more than the balance is approved for the balance only.
            var sale = new SecurePostCC(Account, "1", Pin, _url) { CCNumber = gift, Amount = "40.00" };
            Assert.True(sale.ProcessGiftCardSale());
            Assert.True(sale.Result.Partial);
            Assert.Equal("35.00", sale.Result.Amount);

            var balance = card(null);
            balance.ProcessBalanceInquiry();
            Assert.Equal("0.00", balance.Result.Balance);
            Assert.Equal(GiftCardAction.AddValue, SecurePostGiftCard.ParseGiftCardAction("add value"));
        }

        [Fact]
        public void CardTypeLookupNamesTheCardAndChecksRoutingNumbers()
        {
            QuataTra.Parameters.ATSID = Account;
            QuataTra.Parameters.MerchantPIN = Pin;
            QuataTra.Parameters.URL = _url;

            Assert.Equal("MasterCard", SecurePostCardTypeLookup.CardTypeLookup("5454545454545454"));
            Assert.Equal(string.Empty, SecurePostCardTypeLookup.CardTypeLookup("5454545454545455"));
            Assert.True(SecurePostCardTypeLookup.RoutingNumberLookup("011000015"));
            Assert.False(SecurePostCardTypeLookup.RoutingNumberLookup("011000016"));
        }

        [Fact]
        public void UnreachableGatewayGivesFalseWithTheError()
        {
            var sale = new SecurePostCC(Account, "1", Pin, "http://127.0.0.1:1/process") { CCNumber = Visa, Amount = "1.00" };

            Assert.False(sale.ProcessSale());

            Assert.True(sale.Error);
            Assert.False(sale.Result.Accepted);
        }

        [Fact]
        public void AnswerIsReadAfterTheHtmlPreambleWithKeysInAnyCase()
        {
            var result = new SecurePostResult("<html><body><plaintext>\n  Accepted=QSACCEPT::::13:::\n  historyid=13\n  orderid=\n  OrderId=77\n  CreditLimit=4500\n");

            Assert.True(result.Accepted);
            Assert.Equal("13", result.TransactionID);
            Assert.Equal("77", result.OrderID);
            Assert.Equal("4500", result["CREDITLIMIT"]);
            Assert.Null(result["NOSUCHKEY"]);
        }
    }
}
#endif
