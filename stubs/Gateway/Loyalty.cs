// Stand-in for the gateway's loyalty program: the form-POST loyalty actions (LOYALTYBALANCE,
// LOYALTYENROLL, LOYALTYREDEEM, LOYALTYADD), the cash or other sale that earns a member points,
// and the JSON loyalty terms API (loadTerms). It is not the real service. Members are kept in
// memory while it runs, with their points. The program's rules as this stand-in applies them:
//   - a member is found by member id, else by mobile phone, else by e-mail; a lookup that finds
//     no one is declined "Member Not Found";
//   - enrolling needs a name and a phone or e-mail that no member has yet, and an ID check for a
//     customer type that requires one; the member id is 12 digits;
//   - points are earned at 1 point per whole dollar of the amount (an add or a cash sale);
//   - points are redeemed at $0.05 each, at least $5.00 at a time and never more than the
//     order's subtotal or the member's balance;
//   - the terms a member agreed to are kept; a member (or customer) who has not agreed to the
//     current terms is told so (LOYALTYTERMSUPDATE=1, needupdatedloyaltyterms "1").
// Amounts of the loyalty actions come in cents, the cash sale's in dollars.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace Gateway
{
    public partial class GatewayServer
    {
        /// <summary>The loyalty members and the current loyalty terms.</summary>
        internal LoyaltyProgram Loyalty { get; private set; }

        private void AddLoyaltyRoutes()
        {
            Loyalty = new LoyaltyProgram(this);
            PostService.Register("loyaltybalance", Loyalty.Balance);
            PostService.Register("loyaltyenroll", Loyalty.Enroll);
            PostService.Register("loyaltyredeem", Loyalty.Redeem);
            PostService.Register("loyaltyadd", Loyalty.Add);
            PostService.Register("cashothersale", Loyalty.CashOtherSale);
            Map("/dashboard/api/v1/loadterms", Loyalty.LoadTerms);
        }
    }

    internal sealed class LoyaltyProgram
    {
        public const decimal PointValue = 0.05m, MinRedeemValue = 5.00m, PointsPerDollar = 1m;
        public const string TermsId = "LT-2024-01";
        private const string TermsDate = "01/01/2024 12:00:00AM";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal sealed class Member
        {
            public string Id, Name, Phone, Email, CustomerType, TermsId, TermsDate;
            public bool IdChecked;
            public long Points;
        }

        private readonly GatewayServer _server;
        private readonly List<Member> _members = new List<Member>();
        private readonly Random _random = new Random();
        private long _nextMemberId = 700000000001;

        public LoyaltyProgram(GatewayServer server)
        {
            _server = server;
        }

        #region Form-POST actions (called by the post service under its lock)

        public PostReply Balance(Dictionary<string, string> r)
        {
            if (Field(r, "POINTESTIMATE") == "1" && Field(r, "MEMBERID").Length == 0 && Field(r, "CI_MOBILE").Length == 0 && Field(r, "CI_EMAIL").Length == 0)
            {
                decimal amount = Cents(r, "TRANSACTIONAMOUNT");
                return PostReply.Accept("BALANCE", NewCode())
                    .Set("potentialpoints", Earned(amount).ToString(Inv))
                    .Set("potentialrate", PointsPerDollar.ToString("0", Inv));
            }
            Member member = Lookup(r);
            if (member == null) return PostReply.Decline(PostTransactionService.NotFound, "Member Not Found");
            return MemberLines(PostReply.Accept("BALANCE", NewCode()), member, Cents(r, "TRANSACTIONAMOUNT"));
        }

        public PostReply Enroll(Dictionary<string, string> r)
        {
            string phone = Digits(Field(r, "CI_MOBILE")), email = Field(r, "CI_EMAIL"), name = Field(r, "ACCTNAME");
            if (name.Length == 0 || (phone.Length == 0 && email.Length == 0))
                return PostReply.Decline(PostTransactionService.NotAllowed, "A name and a mobile phone or e-mail are required");
            if (phone.Length > 0 && phone.Length != 10)
                return PostReply.Decline(PostTransactionService.NotAllowed, "Invalid mobile phone");
            lock (_members)
                if (_members.Any(m => (phone.Length > 0 && m.Phone == phone) || (email.Length > 0 && string.Equals(m.Email, email, StringComparison.OrdinalIgnoreCase))))
                    return PostReply.Decline(PostTransactionService.NotAllowed, "Member already enrolled");
            string customerType = Field(r, "CUSTOMERTYPE");
            string[] type = _server.Merchant.CustomerTypes.FirstOrDefault(t => t[0] == customerType);
            bool idChecked = Field(r, "IDVERIFIEDFLAG") == "1";
            if (type != null && type[2] == "1" && !idChecked)
                return PostReply.Decline(PostTransactionService.NotAllowed, "An ID check is required for this customer type");

            var member = new Member
            {
                Name = name, Phone = phone, Email = email, CustomerType = customerType, IdChecked = idChecked,
                TermsId = Field(r, "LOYALTYTERMSID"), TermsDate = Field(r, "LOYALTYTERMSDATE")
            };
            lock (_members)
            {
                member.Id = (_nextMemberId++).ToString(Inv);
                _members.Add(member);
            }
            return MemberLines(PostReply.Accept("ENROLL", NewCode()), member, 0m);
        }

        /// <summary>Redeems points worth REDEMPTIONAMOUNT against the order's AMOUNT (both in cents).</summary>
        public PostReply Redeem(Dictionary<string, string> r)
        {
            Member member = Lookup(r);
            if (member == null) return PostReply.Decline(PostTransactionService.NotFound, "Member Not Found");
            decimal subtotal = Cents(r, "AMOUNT"), value = Cents(r, "REDEMPTIONAMOUNT");
            if (value <= 0) return PostReply.Decline(PostTransactionService.BadAmount, "Invalid redemption amount");
            if (value < MinRedeemValue) return PostReply.Decline(PostTransactionService.NotAllowed, "Below the minimum redemption");
            if (value > subtotal) return PostReply.Decline(PostTransactionService.OverAmount, "Redemption exceeds the order");
            long points = (long)Math.Ceiling(value / PointValue);
            if (points > member.Points) return PostReply.Decline(PostTransactionService.NoFunds, "Insufficient points");
            member.Points -= points;
            return MemberLines(PostReply.Accept("REDEEM", NewCode()), member, subtotal - value)
                .Set("amount", value.ToString("0.00", Inv))
                .Set("pointsredeemed", points.ToString(Inv))
                .Set("transactionpoints", (-points).ToString(Inv));
        }

        /// <summary>Earns points on AMOUNT (in cents).</summary>
        public PostReply Add(Dictionary<string, string> r)
        {
            Member member = Lookup(r);
            if (member == null) return PostReply.Decline(PostTransactionService.NotFound, "Member Not Found");
            decimal amount = Cents(r, "AMOUNT");
            if (amount <= 0) return PostReply.Decline(PostTransactionService.BadAmount, "Invalid amount");
            return Earn(PostReply.Accept("ADD", NewCode()), member, amount);
        }

        /// <summary>A cash or other non-card sale (AMOUNT in dollars); a member named on it earns points.</summary>
        public PostReply CashOtherSale(Dictionary<string, string> r)
        {
            decimal amount;
            if (!decimal.TryParse(Field(r, "AMOUNT").Replace("$", ""), NumberStyles.Number, Inv, out amount) || amount <= 0)
                return PostReply.Decline(PostTransactionService.BadAmount, "Invalid amount");
            PostReply reply = PostReply.Accept("SALE", NewCode())
                .Set("paytype", "Cash")
                .Set("acctname", Field(r, "ACCTNAME"))
                .Set("mobilephone", Field(r, "CI_MOBILE"))
                .Set("email", Field(r, "CI_EMAIL"));
            Member member = Field(r, "MEMBERID").Length > 0 || Field(r, "CI_MOBILE").Length > 0 ? Lookup(r) : null;
            if (member != null) Earn(reply, member, amount);
            return reply.Set("amount", amount.ToString("0.00", Inv));
        }

        #endregion

        /// <summary>
        /// The JSON loadTerms call: the current terms (a PDF) and whether the member, or the
        /// customer about to enroll, still has to agree to them.
        /// </summary>
        public void LoadTerms(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            if (!_server.Links.Authorized(request, response)) return;
            var req = JsonText.Parse(body) as Dictionary<string, object>;
            Dictionary<string, object> answer;
            if (req == null)
                answer = new Dictionary<string, object> { { "status", 1 }, { "message", "The request is not valid JSON" } };
            else if (!_server.Merchant.Accepts(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                     { { "acctid", JsonLinkService.Text(req, "acctId") }, { "merchantpin", JsonLinkService.Text(req, "merchantPin") } }, true))
                answer = new Dictionary<string, object> { { "status", 1 }, { "message", "Invalid merchant account or PIN" } };
            else
            {
                Member member;
                lock (_members)
                    member = Lookup(JsonLinkService.Text(req, "memberID"), JsonLinkService.Text(req, "phone"), JsonLinkService.Text(req, "email"));
                answer = new Dictionary<string, object>
                {
                    { "status", 0 },
                    { "message", "Terms loaded" },
                    { "info", new Dictionary<string, object>
                        {
                            { "emailsubject", "Loyalty program terms" },
                            { "emailbody", "The loyalty program terms are attached." },
                            { "filecontent", SoapBackOffice.Pdf("Loyalty program terms " + TermsId) },
                            { "loyaltytermsid", TermsId },
                            { "loyaltytermsdate", TermsDate },
                            { "needupdatedloyaltyterms", member != null && member.TermsId == TermsId ? "0" : "1" }
                        }
                    }
                };
            }
            GatewayServer.Write(response, 200, "application/json", JsonText.Write(answer));
        }

        #region Helpers

        private PostReply Earn(PostReply reply, Member member, decimal amount)
        {
            long earned = Earned(amount);
            member.Points += earned;
            return MemberLines(reply, member, 0m)
                .Set("amount", amount.ToString("0.00", Inv))
                .Set("pointsearned", earned.ToString(Inv))
                .Set("transactionpoints", earned.ToString(Inv));
        }

        private static long Earned(decimal amount) => (long)Math.Floor(amount) * (long)PointsPerDollar;

        /// <summary>The member's lines; with an order subtotal, the redemption limits are held to it.</summary>
        private PostReply MemberLines(PostReply reply, Member member, decimal subtotal)
        {
            decimal dollars = member.Points * PointValue;
            decimal maxValue = subtotal > 0 ? Math.Min(dollars, subtotal) : dollars;
            maxValue = Math.Floor(maxValue / PointValue) * PointValue;
            if (maxValue < MinRedeemValue) maxValue = 0m;
            return reply
                .Set("memberid", member.Id)
                .Set("acctname", member.Name)
                .Set("ci_email", member.Email)
                .Set("ci_mobile", member.Phone)
                .Set("customertype", member.CustomerType)
                .Set("pointsbalance", member.Points.ToString(Inv))
                .Set("pendingpoints", "0")
                .Set("dollarbalance", dollars.ToString("0.00", Inv))
                .Set("redeemrate", PointValue.ToString("0.00", Inv))
                .Set("minredeemvalue", MinRedeemValue.ToString("0.00", Inv))
                .Set("minredeemamount", ((long)(MinRedeemValue / PointValue)).ToString(Inv))
                .Set("maxredeemvalue", maxValue.ToString("0.00", Inv))
                .Set("maxredeemamount", ((long)(maxValue / PointValue)).ToString(Inv))
                .Set("idcheckrequired", !member.IdChecked && _server.Merchant.CustomerTypes.Any(t => t[0] == member.CustomerType && t[2] == "1") ? "1" : "0")
                .Set("loyaltytermsupdate", member.TermsId == TermsId ? "0" : "1");
        }

        private Member Lookup(Dictionary<string, string> r)
        {
            lock (_members) return Lookup(Field(r, "MEMBERID"), Field(r, "CI_MOBILE"), Field(r, "CI_EMAIL"));
        }

        private Member Lookup(string memberId, string phone, string email)
        {
            phone = Digits(phone);
            if (memberId.Length > 0) return _members.FirstOrDefault(m => m.Id == memberId);
            if (phone.Length > 0) return _members.FirstOrDefault(m => m.Phone == phone);
            if (email.Length > 0) return _members.FirstOrDefault(m => string.Equals(m.Email, email, StringComparison.OrdinalIgnoreCase));
            return null;
        }

        /// <summary>
        /// An amount in cents. A field sent twice arrives comma-joined; the last one sent counts
        /// (the program posts the redemption amount once as entered and then in cents).
        /// </summary>
        private static decimal Cents(Dictionary<string, string> r, string key)
        {
            decimal cents;
            string value = Field(r, key).Split(',').Last().Trim();
            return decimal.TryParse(value, NumberStyles.Integer, Inv, out cents) ? cents / 100m : 0m;
        }

        private static string Field(Dictionary<string, string> r, string key)
        {
            string value;
            return r.TryGetValue(key, out value) && value != null ? value.Trim() : string.Empty;
        }

        private static string Digits(string text) => JsonLinkService.Digits(text);

        private string NewCode()
        {
            lock (_random) return _random.Next(100000, 1000000).ToString(Inv);
        }

        #endregion
    }
}
