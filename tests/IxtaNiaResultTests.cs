// IxtaNia.dll (005): a gateway answer turned into what the host gets back, the legacy result text
// and the JSON reply, as the dialogs do it (SecurePostResult -> SecurePostUIResult.Init -> ToString /
// DraviLioResponse.SetJsonResult). Compiled once the tests reference IxtaNia.csproj (IXTANIA).
#if IXTANIA
using System.Collections.Generic;
using IxtaNia;
using IxtaNia.JsonApi.Response;
using Xunit;

namespace Tests
{
    public class IxtaNiaResultTests
    {
        private static SecurePostUIResult FromAnswer(string answer)
        {
            var result = new SecurePostUIResult(TransactionTypes.Sale);
            result.Init(new SecurePostResult(answer));
            return result;
        }

        private static Dictionary<string, object> Json(SecurePostUIResult result)
        {
            DraviLioResponse.SetJsonResult(result);
            return DraviLioResponse.Response.SetResults();
        }

        [Fact]
        public void ApprovedSaleGivesSuccessTextAndJson()
        {
            var result = FromAnswer("<html><body><plaintext>\r\nACCEPTED=SALE:123456:::1001:::\r\nHISTORYID=1001\r\nORDERID=2002\r\n"
                + "AMOUNT=25.00\r\nACCOUNTNUMBER=XXXXXXXXXXXX1111\r\nPAYTYPE=Visa\r\nACCTNAME=JANE DOE\r\n");

            string text = result.ToString();
            Assert.StartsWith("RESULT=SUCCESS\r\n", text);
            Assert.Contains("APPROVALCODE=SALE:123456:::1001:::\r\n", text);
            Assert.Contains("ACCOUNT=1111\r\n", text);
            Assert.Contains("TRANSACTIONID=1001\r\nORDERID=2002\r\n", text);
            Assert.Contains("AMOUNT=25.00\r\n", text);
            Assert.Contains("NAME=JANE DOE\r\n", text);
            Assert.Contains("ACCOUNTTYPE=Visa\r\n", text);

            var json = Json(result);
            Assert.Equal("SUCCESS", json["status"]);
            var receipt = (Dictionary<string, object>)json["receiptGroup1"];
            Assert.Equal("1001", receipt["transactionID"]);
            Assert.Equal("2002", receipt["orderID"]);
            Assert.Equal(25.00m, receipt["amount"]);
            Assert.Equal("APPROVED", receipt["transactionResult"]);
            Assert.Equal("Visa", receipt["accountType"]);
        }

        [Fact]
        public void DeclinedSaleGivesDeclineReasonInTextAndJson()
        {
            var result = FromAnswer("DECLINED=DECLINED:1000500001:Card expired:\r\nHISTORYID=1002\r\nORDERID=2003\r\nAMOUNT=25.00\r\n");

            Assert.True(result.Declined);
            string text = result.ToString();
            Assert.StartsWith("RESULT=DECLINED\r\nDETAIL=Card expired\r\n", text);
            Assert.Contains("APPROVALCODE=DECLINED:1000500001:Card expired:\r\n", text);
            Assert.Contains("TRANSACTIONID=1002\r\n", text);

            var json = Json(result);
            Assert.Equal("DECLINED", json["status"]);
            var receipt = (Dictionary<string, object>)json["receiptGroup1"];
            Assert.Equal("1000500001", receipt["declineCode"]);
            Assert.Equal("Card expired", receipt["declineMessage"]);
            Assert.Equal("DECLINED", receipt["transactionResult"]);
            Assert.Equal("Card expired", ((Dictionary<string, object>)json["additionalDetails"])["message"]);
        }

        [Fact]
        public void MaskedKeepsOnlyTheLastTwoCharacters()
        {
            Assert.Equal("**************44", SecurePostUIResult.Masked("4111222233334444"));
            Assert.Equal("", SecurePostUIResult.Masked(null));
        }
    }
}
#endif
