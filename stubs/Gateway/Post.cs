// Stand-in for the payment gateway's transaction service: the form POST the program's transaction
// classes (SecurePostBase and its subclasses) send. It is not the real service. A request is
// application/x-www-form-urlencoded fields naming an action, the merchant's account (acctid,
// subid, merchantpin) and the action's fields; the answer is "<html><body><plaintext>" followed
// by "key=value" lines, an approval carrying an "Accepted=" line and a decline a
// "Declined=DECLINED:<code>:<reason>:" line. It checks cards by their number alone (Luhn check,
// expiry date, an amount) and keeps, in memory while it runs, every transaction posted (Posted:
// the request fields plus the answer, upper-case keys), the stored payment profiles (tokens),
// gift card balances and EBT benefit ledgers, so voids, refunds, posts, reversals, token and gift
// card requests answer from what was posted before.
//
// Besides the request fields, each Posted entry carries the answer's HISTORYID, ORDERID,
// AUTHCODE, REFCODE, AMOUNT, PAYTYPE, ACCOUNTNUMBER (masked), STATUS (Accepted/Declined),
// TRANSACTIONTYPE and TIMESTAMP (MM/dd/yyyy HH:mm:ss), ACCEPTED or DECLINED, and, once later
// requests refer to it, VOIDED=1, REVERSED=1, CAPTURED=1, REFUNDED=<total> or SIGNATURE=1.
//
// It also holds the merchant's private-label (store card) accounts (StoreAccounts): an account
// lookup finds one by its program, the holder's SSN and billing ZIP, a balance inquiry by its card
// number. A sale on the account (by card, or by lookup) raises its balance up to the credit limit,
// a credit to it or an account payment (the account found as by lookup) lowers it, and a void,
// refund or payment reversal of such a transaction gives the move back.
//
// A card charge that sends a billing address or ZIP (ci_billaddr1, ci_billzip) is answered with
// AVSRESULT, and one that sends a CVV (cvv2) with CVV2RESULT, checked against the account the
// stand-in holds for the card number (StoreAccounts, which a test may add any card to): AVS Y both
// street and ZIP match, A only the street, Z only the ZIP, N neither, U no account held; CVV M the
// account's CVV, N another one, U no account or no CVV held.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Gateway
{
    public partial class GatewayServer
    {
        /// <summary>The form-POST transaction service; other route files may Register more actions.</summary>
        internal PostTransactionService PostService { get; private set; }

        /// <summary>The private-label accounts of the merchant's customers (lock Posted to change them while running).</summary>
        public readonly List<StoreAccount> StoreAccounts = new List<StoreAccount>
        {
            new StoreAccount("GDYR", "7000123412341237", "123456789", "Pat", "Doe", "100 Elm St", "Springfield", "IL", "62704", "2175550123", 412.50m, 2500m),
            new StoreAccount("GEMY", "7000567856785673", "987654321", "Lee", "Roe", "7 Oak Ave", "Chatham", "IL", "62629", "2175550177", 0m, 1500m)
        };

        partial void AddPostRoutes()
        {
            PostService = new PostTransactionService(this);
            Map("/process", PostService.Answer);
            AddCreditAppRoutes();
        }
    }

    /// <summary>A private-label account: its program (the gateway's card type code), card, holder and ledger.</summary>
    public sealed class StoreAccount
    {
        public string CardType, CardNumber, SSN, FirstName, LastName, Address1, Address2 = "", City, State, Zip, Phone;
        public string ExpMonth = "12", ExpYear = (DateTime.Today.Year + 3).ToString(CultureInfo.InvariantCulture), Cvv = "";
        public decimal Balance, CreditLimit;

        public StoreAccount(string cardType, string cardNumber, string ssn, string firstName, string lastName, string address1,
            string city, string state, string zip, string phone, decimal balance, decimal creditLimit)
        {
            CardType = cardType; CardNumber = cardNumber; SSN = ssn; FirstName = firstName; LastName = lastName;
            Address1 = address1; City = city; State = state; Zip = zip; Phone = phone; Balance = balance; CreditLimit = creditLimit;
        }

        public decimal OpenToBuy => CreditLimit - Balance;
    }

    /// <summary>The answer to one posted request, in the order its lines are written.</summary>
    internal sealed class PostReply
    {
        public readonly List<KeyValuePair<string, string>> Lines = new List<KeyValuePair<string, string>>();
        /// <summary>Fields kept with the transaction in Posted but not sent (the card number, ledger moves).</summary>
        public readonly Dictionary<string, string> Kept = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public bool Approved { get; private set; }
        public string StatusLine { get; private set; }

        public static PostReply Accept(string type, string code)
        {
            var reply = new PostReply { Approved = true, StatusLine = type + ":" + code };
            reply.Set("authcode", code);
            return reply;
        }

        public static PostReply Decline(int code, string reason)
        {
            string text = "DECLINED:" + code.ToString(CultureInfo.InvariantCulture) + ":" + reason + ":";
            var reply = new PostReply { Approved = false, StatusLine = text };
            reply.Set("authcode", text);
            reply.Set("reason", reason);
            return reply;
        }

        /// <summary>Sets a line (a later Set of the same key replaces it); empty values are left out.</summary>
        public PostReply Set(string key, string value)
        {
            int i = Lines.FindIndex(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase));
            if (string.IsNullOrEmpty(value))
            {
                if (i >= 0) Lines.RemoveAt(i);
                return this;
            }
            var line = new KeyValuePair<string, string>(key, value);
            if (i >= 0) Lines[i] = line; else Lines.Add(line);
            return this;
        }

        public string Get(string key)
        {
            foreach (var line in Lines)
                if (string.Equals(line.Key, key, StringComparison.OrdinalIgnoreCase)) return line.Value;
            return string.Empty;
        }

        public string Text()
        {
            var sb = new StringBuilder("<html><body><plaintext>\n");
            sb.Append(Approved ? "Accepted=" : "Declined=").Append(StatusLine).Append('\n');
            foreach (var line in Lines)
                sb.Append(line.Key).Append('=').Append(line.Value.Replace('\r', ' ').Replace('\n', ' ')).Append('\n');
            sb.Append("status=").Append(Approved ? "Accepted" : "Declined").Append('\n');
            sb.Append("result=").Append(Approved ? "1" : "0").Append('\n');
            return sb.ToString();
        }
    }

    /// <summary>Answers the posted actions from the request and from what was posted before.</summary>
    internal sealed class PostTransactionService
    {
        public delegate PostReply PostAction(Dictionary<string, string> request);

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Decline codes.
        internal const int BadMerchant = 1001, UnknownAction = 1002;
        internal const int NoCard = 1101, BadCard = 1102, NoExpiry = 1103, Expired = 1104, BadAmount = 1105, Unreadable = 1106;
        internal const int NotActive = 1201, NoFunds = 1202, AlreadyActive = 1203;
        internal const int NotFound = 1301, AlreadyVoided = 1302, NotAllowed = 1303, OverAmount = 1304;
        internal const int NoProfile = 1401, BadAccount = 1501, BadRouting = 1502;

        private readonly GatewayServer _server;
        private readonly Dictionary<string, PostAction> _actions = new Dictionary<string, PostAction>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Dictionary<string, string>> _profiles = new Dictionary<string, Dictionary<string, string>>();
        private readonly Dictionary<string, GiftCard> _giftCards = new Dictionary<string, GiftCard>();
        private readonly Dictionary<string, long[]> _ebt = new Dictionary<string, long[]>();   // cents: [food, cash]
        private readonly Random _random = new Random();
        private long _nextHistoryId = 1000001, _nextOrderId = 5000001, _nextProfileId = 9000000001;

        private sealed class GiftCard { public bool Active; public decimal Balance; }

        public PostTransactionService(GatewayServer server)
        {
            _server = server;

            Register("cc_sale", r => Charge(r, "SALE", false));
            Register("cc_auth", r => Charge(r, "AUTH", false));
            Register("cc_salevialookup", SaleViaLookup);
            Register("cc_pinlessdebitsale", r => Charge(r, "SALE", false, payType: "Debit"));
            Register("cc_giftcardsale", GiftCardSale);
            Register("cc_credit", r => Field(r, "HISTORYKEYID").Length > 0 ? Refund(r, "CREDIT", false)
                : Field(r, "OVERRIDEPIN").Length > 0 && _server.Merchant.OverridePinState(Field(r, "OVERRIDEPIN"), null) == 0 ? PostReply.Decline(NotAllowed, "Invalid override PIN")
                : Charge(r, "CREDIT", false));
            Register("cc_void", r => Void(r, false));
            Register("cc_authreversal", AuthReversal);
            Register("cc_post", Post);
            Register("cc_uploadsignature", UploadSignature);

            Register("ebt_foodstampsale", r => Ebt(r, "SALE", 0, -1));
            Register("ebt_foodstampvouchersale", r => Ebt(r, "SALE", 0, -1));
            Register("ebt_cashbenefitsale", r => Ebt(r, "SALE", 1, -1));
            Register("ebt_cashbenefitwithdrawal", r => Ebt(r, "WITHDRAWAL", 1, -1));
            Register("ebt_foodstampreturn", r => Ebt(r, "RETURN", 0, 1));
            Register("ebt_cashbenefitreturn", r => Ebt(r, "RETURN", 1, 1));
            Register("ebt_balanceinquiry", r => EbtBalance(r, true, true));
            Register("ebt_foodstampbalanceinquiry", r => EbtBalance(r, true, false));
            Register("ebt_cashbenefitbalanceinquiry", r => EbtBalance(r, false, true));

            Register("gc_issue", r => Gift(r, "ISSUE"));
            Register("gc_addvalue", r => Gift(r, "ADDVALUE"));
            Register("gc_balanceinquiry", r => Gift(r, "BALANCE"));
            Register("gc_deactivate", r => Gift(r, "DEACTIVATE"));

            Register("profile_add", ProfileAdd);
            Register("profile_update", r => ProfileUpdate(r, false));
            Register("profile_retrieve", ProfileRetrieve);
            Register("profile_sale", r => ProfileSale(r, false));
            Register("profile_saleupdate", r => ProfileSale(r, true));
            Register("profile_credit", ProfileCredit);
            Register("profile_delete", ProfileDelete);

            foreach (string family in new[] { "ach", "extach", "check21" })
            {
                Register(family + "_sale", r => Ach(r, "SALE"));
                Register(family + "_refund", r => Refund(r, "CREDIT", true));
                Register(family + "_void", r => Void(r, true));
            }
            Register("ach_disbursement", r => Ach(r, "DISBURSEMENT"));
            Register("extach_consumerdisbursement", r => Ach(r, "DISBURSEMENT"));

            Register("account_lookup", AccountLookup);
            Register("sv_balanceinquiry", StoreBalanceInquiry);
            Register("accountpayment", AccountPayment);
            Register("accountpayment_reversal", AccountPaymentReversal);
            Register("cashothersale", CashOtherSale);
            Register("cardtypelookup", CardTypeLookup);
            Register("routingnumberlookup", r => AbaValid(Digits(Field(r, "ROUTINGNUMBER")))
                ? PostReply.Accept("LOOKUP", "").Set("routingnumber", Digits(Field(r, "ROUTINGNUMBER")))
                : PostReply.Decline(BadRouting, "Invalid routing number"));
        }

        /// <summary>Adds (or replaces) the handler of an action.</summary>
        public void Register(string action, PostAction handler)
        {
            _actions[action] = handler;
        }

        /// <summary>The route: reads the form, answers the action and records the transaction.</summary>
        public void Answer(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var form = HttpUtility.ParseQueryString(body ?? string.Empty);
            foreach (string key in form.AllKeys)
                if (!string.IsNullOrEmpty(key)) fields[key.ToUpperInvariant()] = form[key] ?? string.Empty;
            string action = Field(fields, "ACTION");

            PostReply reply;
            lock (_server.Posted)
            {
                PostAction handler;
                if (!_server.Merchant.Accepts(fields, true))
                    reply = PostReply.Decline(BadMerchant, "Invalid merchant account or PIN");
                else if (!_actions.TryGetValue(action, out handler))
                    reply = PostReply.Decline(UnknownAction, "Unsupported action " + action);
                else
                    reply = handler(fields);
                Record(fields, reply);
            }
            GatewayServer.Write(response, 200, "text/html", reply.Text());
        }

        /// <summary>Gives the answer its ids and time and adds request plus answer to Posted.</summary>
        private void Record(Dictionary<string, string> fields, PostReply reply)
        {
            if (reply.Get("historyid").Length == 0)
                reply.Set("historyid", (_nextHistoryId++).ToString(Inv));
            if (reply.Get("orderid").Length == 0)
                reply.Set("orderid", Field(fields, "ORDERKEYID").Length > 0 ? Field(fields, "ORDERKEYID") : (_nextOrderId++).ToString(Inv));
            reply.Set("transactiontype", reply.Get("transactiontype").Length > 0 ? reply.Get("transactiontype") : (reply.StatusLine.Split(':')[0]));
            reply.Set("timestamp", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", Inv));
            reply.Set("merchantordernumber", Field(fields, "MERCHANTORDERNUMBER"));
            reply.Set("subid", Field(fields, "SUBID"));

            var entry = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var f in fields) entry[f.Key] = f.Value;
            foreach (var line in reply.Lines) entry[line.Key.ToUpperInvariant()] = line.Value;
            foreach (var kept in reply.Kept) entry[kept.Key.ToUpperInvariant()] = kept.Value;
            entry[reply.Approved ? "ACCEPTED" : "DECLINED"] = reply.StatusLine;
            entry["STATUS"] = reply.Approved ? "Accepted" : "Declined";
            entry.Remove("MERCHANTPIN");
            _server.Posted.Add(entry);
        }

        #region Card payments

        /// <summary>A sale, authorization or credit to a card given in the request.</summary>
        private PostReply Charge(Dictionary<string, string> r, string type, bool giftOrEbt, string payType = null, decimal? amountOverride = null)
        {
            Card card;
            PostReply bad = ReadCard(r, !giftOrEbt, out card);
            if (bad != null) return bad;
            decimal amount;
            if (amountOverride.HasValue) amount = amountOverride.Value;
            else if (!Amount(r, "AMOUNT", out amount)) return PostReply.Decline(BadAmount, "Invalid amount");
            if (amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");

            StoreAccount store = giftOrEbt ? null : _server.StoreAccounts.FirstOrDefault(a => a.CardNumber == card.Number);
            if (store != null && type != "CREDIT" && amount > store.OpenToBuy) return PostReply.Decline(NoFunds, "Exceeds available credit");

            string code = Field(r, "VOICEAUTHCODE").Length > 0 ? Field(r, "VOICEAUTHCODE") : NewCode();
            PostReply reply = PostReply.Accept(type, code);
            CardLines(reply, r, card, store != null ? ProgramName(store.CardType) : payType);
            if (!giftOrEbt) Verify(reply, r, store);
            if (store != null)
                MoveStoreBalance(reply, store, type == "SALE" ? amount : type == "CREDIT" ? -amount : 0m);
            reply.Set("amount", amount.ToString("0.00", Inv));
            reply.Set("refcode", (_nextHistoryId).ToString(Inv));
            reply.Set("historyid", (_nextHistoryId++).ToString(Inv));
            reply.Set("taxamount", Field(r, "TAXAMOUNT"));
            reply.Set("cashback", Field(r, "CASHBACKAMOUNT"));
            return reply;
        }

        private PostReply GiftCardSale(Dictionary<string, string> r)
        {
            Card card;
            PostReply bad = ReadCard(r, false, out card);
            if (bad != null) return bad;
            decimal amount;
            if (!Amount(r, "AMOUNT", out amount) || amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            GiftCard gift;
            if (!_giftCards.TryGetValue(card.Number, out gift) || !gift.Active) return PostReply.Decline(NotActive, "Gift card not active");
            if (gift.Balance <= 0) return PostReply.Decline(NoFunds, "Insufficient funds");
            bool partial = gift.Balance < amount;
            if (partial) amount = gift.Balance;
            PostReply reply = Charge(r, "SALE", true, "Gift Card", amount);
            if (!reply.Approved) return reply;
            gift.Balance -= amount;
            reply.Kept["GIFTDELTA"] = (-amount).ToString("0.00", Inv);
            reply.Set("balance", gift.Balance.ToString("0.00", Inv));
            if (partial) reply.Set("partial", "1");
            return reply;
        }

        /// <summary>A post (capture) of an earlier authorization found by its reference code.</summary>
        private PostReply Post(Dictionary<string, string> r)
        {
            string refCode = Field(r, "REFCODE");
            Dictionary<string, string> auth = _server.Posted.LastOrDefault(p => Approved(p) && Field(p, "REFCODE") == refCode && Field(p, "TRANSACTIONTYPE") == "AUTH");
            if (refCode.Length == 0 || auth == null) return PostReply.Decline(NotFound, "Authorization not found");
            if (Field(auth, "VOIDED") == "1" || Field(auth, "REVERSED") == "1") return PostReply.Decline(AlreadyVoided, "Authorization was voided");
            if (Field(auth, "CAPTURED") == "1") return PostReply.Decline(NotAllowed, "Authorization already posted");
            decimal amount, authorized;
            if (!Amount(r, "AMOUNT", out amount) || amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            Amount(auth, "AMOUNT", out authorized);
            if (amount > authorized) return PostReply.Decline(OverAmount, "Amount exceeds the authorization");
            auth["CAPTURED"] = "1";
            PostReply reply = PostReply.Accept("POST", Field(r, "VOICEAUTHCODE").Length > 0 ? Field(r, "VOICEAUTHCODE") : Field(auth, "AUTHCODE"));
            FollowUp(reply, auth);
            reply.Set("amount", amount.ToString("0.00", Inv));
            return reply;
        }

        private PostReply AuthReversal(Dictionary<string, string> r)
        {
            PostReply bad;
            Dictionary<string, string> auth = Original(r, false, out bad);
            if (auth == null) return bad;
            if (Field(auth, "TRANSACTIONTYPE") != "AUTH") return PostReply.Decline(NotAllowed, "Not an authorization");
            if (Field(auth, "CAPTURED") == "1") return PostReply.Decline(NotAllowed, "Authorization already posted");
            if (Field(auth, "REVERSED") == "1") return PostReply.Decline(AlreadyVoided, "Authorization already reversed");
            auth["REVERSED"] = "1";
            PostReply reply = PostReply.Accept("AUTHREVERSAL", NewCode());
            FollowUp(reply, auth);
            reply.Set("amount", Field(auth, "AMOUNT"));
            return reply;
        }

        /// <summary>Voids an earlier transaction; a gift card or EBT amount goes back to its balance.</summary>
        private PostReply Void(Dictionary<string, string> r, bool ach)
        {
            PostReply bad;
            Dictionary<string, string> original = Original(r, ach, out bad);
            if (original == null) return bad;
            decimal amount;
            if (!Amount(original, "AMOUNT", out amount) || amount <= 0) return PostReply.Decline(NotAllowed, "Transaction cannot be voided");
            original["VOIDED"] = "1";
            Unwind(original, 1m);
            PostReply reply = PostReply.Accept("VOID", NewCode());
            FollowUp(reply, original);
            reply.Set("amount", amount.ToString("0.00", Inv));
            return reply;
        }

        /// <summary>Refunds (part of) an earlier charge, never more than what is left of it.</summary>
        private PostReply Refund(Dictionary<string, string> r, string type, bool ach)
        {
            PostReply bad;
            Dictionary<string, string> original = Original(r, ach, out bad);
            if (original == null) return bad;
            string kind = Field(original, "TRANSACTIONTYPE");
            if (kind != "SALE" && kind != "POST") return PostReply.Decline(NotAllowed, "Only a sale can be refunded");
            decimal charged, refunded, amount;
            Amount(original, "AMOUNT", out charged);
            Amount(original, "REFUNDED", out refunded);
            if (!Amount(r, "AMOUNT", out amount)) amount = charged - refunded;
            if (amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            if (amount > charged - refunded) return PostReply.Decline(OverAmount, "Amount exceeds what is left to refund");
            original["REFUNDED"] = (refunded + amount).ToString("0.00", Inv);
            Unwind(original, amount / charged);
            PostReply reply = PostReply.Accept(type, NewCode());
            FollowUp(reply, original);
            reply.Set("amount", amount.ToString("0.00", Inv));
            return reply;
        }

        private PostReply AccountPaymentReversal(Dictionary<string, string> r)
        {
            PostReply bad;
            Dictionary<string, string> original = Original(r, false, out bad);
            if (original == null) return bad;
            if (Field(original, "REVERSED") == "1") return PostReply.Decline(AlreadyVoided, "Payment already reversed");
            decimal paid, amount;
            Amount(original, "AMOUNT", out paid);
            if (!Amount(r, "AMOUNT", out amount)) amount = paid;
            if (amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            if (amount > paid) return PostReply.Decline(OverAmount, "Amount exceeds the payment");
            original["REVERSED"] = "1";
            Unwind(original, amount / paid);
            PostReply reply = PostReply.Accept("REVERSAL", NewCode());
            FollowUp(reply, original);
            reply.Set("amount", amount.ToString("0.00", Inv));
            StoreAccount store = _server.StoreAccounts.FirstOrDefault(a => a.CardNumber == Field(original, "CARD"));
            if (store != null) reply.Set("balance", store.Balance.ToString("0.00", Inv)).Set("opentobuy", decimal.ToInt64(store.OpenToBuy * 100m).ToString(Inv));
            return reply;
        }

        private PostReply UploadSignature(Dictionary<string, string> r)
        {
            PostReply bad;
            Dictionary<string, string> original = Original(r, false, out bad, allowVoided: true);
            if (original == null) return bad;
            if (Field(r, "SIGNATURE").Length == 0) return PostReply.Decline(NotAllowed, "No signature");
            original["SIGNATURE"] = "1";
            PostReply reply = PostReply.Accept("SIGNATURE", Field(original, "AUTHCODE"));
            FollowUp(reply, original);
            return reply;
        }

        /// <summary>The approved transaction the request refers to (HISTORYKEYID, ORDERKEYID when given).</summary>
        private Dictionary<string, string> Original(Dictionary<string, string> r, bool ach, out PostReply bad, bool allowVoided = false)
        {
            string id = Field(r, "HISTORYKEYID"), order = Field(r, "ORDERKEYID");
            Dictionary<string, string> original = id.Length == 0 ? null : _server.Posted.LastOrDefault(p => Approved(p)
                && Field(p, "HISTORYID") == id && (order.Length == 0 || Field(p, "ORDERID") == order));
            bad = null;
            if (original == null)
                bad = PostReply.Decline(NotFound, "Transaction not found");
            else if (IsAch(Field(original, "ACTION")) != ach)
                bad = PostReply.Decline(NotAllowed, ach ? "Not a check transaction" : "Not a card transaction");
            else if (!allowVoided && Field(original, "VOIDED") == "1")
                bad = PostReply.Decline(AlreadyVoided, "Transaction already voided");
            return bad == null ? original : null;
        }

        /// <summary>The AVS and CVV results of a charge, against the account held for the card (null: none held).</summary>
        private static void Verify(PostReply reply, Dictionary<string, string> r, StoreAccount account)
        {
            string street = Field(r, "CI_BILLADDR1"), zip = Digits(Field(r, "CI_BILLZIP")), cvv = Field(r, "CVV2");
            if (street.Length > 0 || zip.Length > 0)
            {
                bool streetMatch = account != null && string.Equals(street, account.Address1, StringComparison.OrdinalIgnoreCase);
                bool zipMatch = account != null && zip.Length >= 5 && zip.Substring(0, 5) == account.Zip;
                reply.Set("avsresult", account == null ? "U" : streetMatch && zipMatch ? "Y" : streetMatch ? "A" : zipMatch ? "Z" : "N");
            }
            if (cvv.Length > 0)
                reply.Set("cvv2result", account == null || account.Cvv.Length == 0 ? "U" : cvv == account.Cvv ? "M" : "N");
        }

        /// <summary>A follow-up answer names the same order, card and account as the original.</summary>
        private static void FollowUp(PostReply reply, Dictionary<string, string> original)
        {
            reply.Set("orderid", Field(original, "ORDERID"));
            foreach (string key in new[] { "PAYTYPE", "ACCOUNTNUMBER", "LAST4DIGITS", "CCNAME", "ACCTNAME", "EXPIRATION", "ROUTINGNUMBER", "USERPROFILEID" })
                reply.Set(key.ToLowerInvariant(), Field(original, key));
            reply.Kept["CCNUM"] = Field(original, "CCNUM");
            reply.Kept["CARD"] = Field(original, "CARD");
            reply.Kept["PREVIOUSHISTORYID"] = Field(original, "HISTORYID");
        }

        /// <summary>Gives back to a gift card or EBT ledger the share of an original's effect.</summary>
        private void Unwind(Dictionary<string, string> original, decimal share)
        {
            decimal delta;
            if (Amount(original, "GIFTDELTA", out delta) && delta != 0)
            {
                GiftCard gift;
                if (_giftCards.TryGetValue(Field(original, "CARD"), out gift)) gift.Balance -= decimal.Round(delta * share, 2);
            }
            StoreAccount store;
            if (Amount(original, "STOREDELTA", out delta) && (store = _server.StoreAccounts.FirstOrDefault(a => a.CardNumber == Field(original, "CARD"))) != null)
                store.Balance -= decimal.Round(delta * share, 2);
            long cents;
            long[] ledger;
            if (long.TryParse(Field(original, "EBTDELTA"), NumberStyles.Integer, Inv, out cents) && _ebt.TryGetValue(Field(original, "CARD"), out ledger))
                ledger[Field(original, "EBTLEDGER") == "1" ? 1 : 0] -= (long)decimal.Round(cents * share);
        }

        #endregion

        #region EBT and gift cards

        /// <summary>EBT sales, withdrawals and returns move the card's food (0) or cash (1) ledger.</summary>
        private PostReply Ebt(Dictionary<string, string> r, string type, int ledger, int sign)
        {
            decimal amount;
            string amountKey = type == "WITHDRAWAL" && Field(r, "CASHBACKAMOUNT").Length > 0 ? "CASHBACKAMOUNT" : "AMOUNT";
            if (!Amount(r, amountKey, out amount) || amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            PostReply reply = Charge(r, type, true, "EBT", amount);
            if (!reply.Approved) return reply;
            string pan = reply.Kept["CARD"];
            long[] balances = EbtLedger(pan);
            long cents = sign * (long)decimal.Round(amount * 100m);
            balances[ledger] += cents;
            reply.Kept["EBTDELTA"] = cents.ToString(Inv);
            reply.Kept["EBTLEDGER"] = ledger.ToString(Inv);
            reply.Set("foodbalance", balances[0].ToString(Inv));
            reply.Set("cashbalance", balances[1].ToString(Inv));
            return reply;
        }

        private PostReply EbtBalance(Dictionary<string, string> r, bool food, bool cash)
        {
            Card card;
            PostReply bad = ReadCard(r, false, out card);
            if (bad != null) return bad;
            long[] balances = EbtLedger(card.Number);
            PostReply reply = PostReply.Accept("BALANCE", NewCode());
            CardLines(reply, r, card, "EBT");
            if (food && cash) reply.Set("balance", ((balances[0] + balances[1]) / 100m).ToString("0.00", Inv));
            if (food) reply.Set("foodbalance", balances[0].ToString(Inv));
            if (cash) reply.Set("cashbalance", balances[1].ToString(Inv));
            return reply;
        }

        private long[] EbtLedger(string pan)
        {
            long[] balances;
            if (!_ebt.TryGetValue(pan, out balances)) _ebt[pan] = balances = new long[2];
            return balances;
        }

        /// <summary>Issue activates a card with the amount, add value adds to an active card, deactivate empties it.</summary>
        private PostReply Gift(Dictionary<string, string> r, string type)
        {
            Card card;
            PostReply bad = ReadCard(r, false, out card);
            if (bad != null) return bad;
            GiftCard gift;
            _giftCards.TryGetValue(card.Number, out gift);
            decimal amount = 0m;
            if ((type == "ISSUE" || type == "ADDVALUE") && (!Amount(r, "AMOUNT", out amount) || amount <= 0))
                return PostReply.Decline(BadAmount, "Invalid amount");
            if (type == "ISSUE")
            {
                if (gift != null && gift.Active) return PostReply.Decline(AlreadyActive, "Gift card already active");
                _giftCards[card.Number] = gift = new GiftCard { Active = true, Balance = amount };
            }
            else
            {
                if (gift == null || !gift.Active) return PostReply.Decline(NotActive, "Gift card not active");
                if (type == "ADDVALUE") gift.Balance += amount;
                if (type == "DEACTIVATE")
                {
                    amount = -gift.Balance;
                    gift.Balance = 0m;
                    gift.Active = false;
                }
            }
            PostReply reply = PostReply.Accept(type, NewCode());
            CardLines(reply, r, card, "Gift Card");
            if (type != "BALANCE")
            {
                reply.Set("amount", Math.Abs(amount).ToString("0.00", Inv));
                reply.Kept["GIFTDELTA"] = amount.ToString("0.00", Inv);
            }
            reply.Set("balance", gift.Balance.ToString("0.00", Inv));
            return reply;
        }

        #endregion

        #region Stored profiles (tokens)

        private static readonly string[] ProfileFields =
        {
            "ACCTTYPE", "CCNAME", "CCNUM", "EXPMON", "EXPYEAR", "ACCTNAME", "ROUTINGNUMBER", "ACCOUNTNUMBER",
            "PROFILEACTIONTYPE", "BILLINGACCOUNTNUMBER", "CI_BILLADDR1", "CI_BILLADDR2", "CI_BILLCITY", "CI_BILLSTATE",
            "CI_BILLZIP", "CI_PHONE", "CI_EMAIL", "CI_DOB", "CI_DLNUM", "CI_SSNUM", "CI_MEMO"
        };

        private PostReply ProfileAdd(Dictionary<string, string> r)
        {
            var profile = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Merge(profile, r);
            PostReply bad = CheckProfileAccount(profile);
            if (bad != null) return bad;
            PostReply reply = null;
            decimal amount;
            if (Amount(r, "AMOUNT", out amount) && amount > 0)
            {
                reply = ProfileCharge(profile, r, Field(r, "AUTHONLY") == "1" ? "AUTH" : "SALE");
                if (!reply.Approved) return reply;
            }
            string id = (_nextProfileId++).ToString(Inv);
            profile["USERPROFILEID"] = id;
            _profiles[id] = profile;
            if (reply == null) reply = PostReply.Accept("PROFILEADD", NewCode());
            return ProfileLines(reply, profile);
        }

        private PostReply ProfileUpdate(Dictionary<string, string> r, bool forSale)
        {
            Dictionary<string, string> profile;
            PostReply bad = FindProfile(r, out profile);
            if (bad != null) return bad;
            var updated = new Dictionary<string, string>(profile, StringComparer.OrdinalIgnoreCase);
            Merge(updated, r);
            bad = CheckProfileAccount(updated);
            if (bad != null) return bad;
            foreach (var f in updated) profile[f.Key] = f.Value;
            return forSale ? null : ProfileLines(PostReply.Accept("PROFILEUPDATE", NewCode()), profile);
        }

        private PostReply ProfileRetrieve(Dictionary<string, string> r)
        {
            Dictionary<string, string> profile;
            PostReply bad = FindProfile(r, out profile);
            return bad ?? ProfileLines(PostReply.Accept("PROFILERETRIEVE", NewCode()), profile);
        }

        private PostReply ProfileDelete(Dictionary<string, string> r)
        {
            Dictionary<string, string> profile;
            PostReply bad = FindProfile(r, out profile);
            if (bad != null) return bad;
            _profiles.Remove(Field(profile, "USERPROFILEID"));
            return ProfileLines(PostReply.Accept("PROFILEDELETE", NewCode()), profile);
        }

        /// <summary>A sale by token (with update: the sent details are stored first); action type 9 asks the card's balance.</summary>
        private PostReply ProfileSale(Dictionary<string, string> r, bool update)
        {
            Dictionary<string, string> profile;
            PostReply bad = update ? ProfileUpdate(r, true) : null;
            if (bad != null) return bad;
            bad = FindProfile(r, out profile);
            if (bad != null) return bad;
            if (Field(r, "PROFILEACTIONTYPE") == "9")
            {
                GiftCard gift;
                if (!_giftCards.TryGetValue(Field(profile, "CCNUM"), out gift) || !gift.Active)
                    return PostReply.Decline(NotAllowed, "No balance is kept for this account");
                return ProfileLines(PostReply.Accept("BALANCE", NewCode()), profile).Set("balance", gift.Balance.ToString("0.00", Inv));
            }
            PostReply reply = ProfileCharge(profile, r, Field(r, "AUTHONLY") == "1" ? "AUTH" : "SALE");
            return reply.Approved ? ProfileLines(reply, profile) : reply;
        }

        private PostReply ProfileCredit(Dictionary<string, string> r)
        {
            Dictionary<string, string> profile;
            PostReply bad = FindProfile(r, out profile);
            if (bad != null) return bad;
            PostReply reply = ProfileCharge(profile, r, "CREDIT");
            return reply.Approved ? ProfileLines(reply, profile) : reply;
        }

        /// <summary>Charges the request's amount to the profile's card or bank account.</summary>
        private PostReply ProfileCharge(Dictionary<string, string> profile, Dictionary<string, string> r, string type)
        {
            var charge = new Dictionary<string, string>(profile, StringComparer.OrdinalIgnoreCase);
            charge["AMOUNT"] = Field(r, "AMOUNT");
            if (Field(profile, "ACCTTYPE") == "2")
                return Ach(charge, type);
            PostReply reply = Charge(charge, type, false);
            if (reply.Approved) reply.Set("entrymethod", "TOKEN");
            return reply;
        }

        private PostReply FindProfile(Dictionary<string, string> r, out Dictionary<string, string> profile)
        {
            string last4 = Digits(Field(r, "LAST4DIGITS"));
            if (!_profiles.TryGetValue(Digits(Field(r, "USERPROFILEID")), out profile)
                || (last4.Length > 0 && last4 != Last4(Field(profile, "CCNUM") + Field(profile, "ACCOUNTNUMBER"))))
            {
                profile = null;
                return PostReply.Decline(NoProfile, "Profile not found");
            }
            return null;
        }

        /// <summary>Copies the profile fields the request sends (a value only, never an empty one).</summary>
        private static void Merge(Dictionary<string, string> profile, Dictionary<string, string> r)
        {
            foreach (string key in ProfileFields)
                if (Field(r, key).Length > 0) profile[key] = Field(r, key);
            if (Field(profile, "ACCTTYPE").Length == 0)
                profile["ACCTTYPE"] = Field(profile, "ROUTINGNUMBER").Length > 0 ? "2" : "1";
        }

        private PostReply CheckProfileAccount(Dictionary<string, string> profile)
        {
            if (Field(profile, "ACCTTYPE") == "2")
                return CheckBankAccount(profile);
            Card card;
            return ReadCard(profile, true, out card);
        }

        private static PostReply ProfileLines(PostReply reply, Dictionary<string, string> profile)
        {
            bool ach = Field(profile, "ACCTTYPE") == "2";
            string number = ach ? Field(profile, "ACCOUNTNUMBER") : Field(profile, "CCNUM");
            string name = ach ? Field(profile, "ACCTNAME") : Field(profile, "CCNAME");
            reply.Set("userprofileid", Field(profile, "USERPROFILEID"));
            reply.Set("accttype", ach ? "2" : "1");
            reply.Set("paytype", ach ? "ACH" : PayType(number));
            reply.Set("last4digits", Last4(number));
            reply.Set("accountnumber", Mask(number));
            reply.Set("acctname", name.Length > 0 ? name : Field(profile, "ACCTNAME"));
            if (!ach) reply.Set("expiration", Expiration(Field(profile, "EXPMON"), Field(profile, "EXPYEAR")));
            if (ach) reply.Set("routingnumber", Field(profile, "ROUTINGNUMBER"));
            foreach (string key in new[] { "CI_BILLADDR1", "CI_BILLADDR2", "CI_BILLCITY", "CI_BILLSTATE", "CI_BILLZIP", "CI_PHONE", "CI_EMAIL" })
                reply.Set(key.ToLowerInvariant(), Field(profile, key));
            reply.Set("address1", Field(profile, "CI_BILLADDR1"));
            reply.Set("address2", Field(profile, "CI_BILLADDR2"));
            reply.Set("city", Field(profile, "CI_BILLCITY"));
            reply.Set("state", Field(profile, "CI_BILLSTATE"));
            reply.Set("zipcode", Field(profile, "CI_BILLZIP"));
            reply.Set("phone", Field(profile, "CI_PHONE"));
            reply.Set("email", Field(profile, "CI_EMAIL"));
            reply.Set("dob", Field(profile, "CI_DOB"));
            return reply;
        }

        #endregion

        #region Bank accounts (ACH)

        /// <summary>A check sale, a disbursement to the account, or a credit to it.</summary>
        private PostReply Ach(Dictionary<string, string> r, string type)
        {
            PostReply bad = CheckBankAccount(r);
            if (bad != null) return bad;
            decimal amount;
            if (!Amount(r, "AMOUNT", out amount) || amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            PostReply reply = PostReply.Accept(type, NewCode());
            string account = Digits(Field(r, "ACCOUNTNUMBER"));
            reply.Set("paytype", "ACH");
            reply.Set("accountnumber", Mask(account));
            reply.Set("last4digits", Last4(account));
            reply.Set("routingnumber", Digits(Field(r, "ROUTINGNUMBER")));
            reply.Set("acctname", Field(r, "ACCTNAME"));
            reply.Set("checknumber", Field(r, "CHECKNUMBER"));
            reply.Set("amount", amount.ToString("0.00", Inv));
            reply.Set("entrymethod", "KEYED");
            return reply;
        }

        private static PostReply CheckBankAccount(Dictionary<string, string> r)
        {
            if (!AbaValid(Digits(Field(r, "ROUTINGNUMBER")))) return PostReply.Decline(BadRouting, "Invalid routing number");
            string account = Digits(Field(r, "ACCOUNTNUMBER"));
            if (account.Length < 4 || account.Length > 17) return PostReply.Decline(BadAccount, "Invalid account number");
            return null;
        }

        /// <summary>A routing number's check digit: 3, 7 and 1 weights over its nine digits sum to a multiple of 10.</summary>
        private static bool AbaValid(string routing)
        {
            if (routing.Length != 9) return false;
            int[] w = { 3, 7, 1 };
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += (routing[i] - '0') * w[i % 3];
            return sum % 10 == 0;
        }

        private static bool IsAch(string action)
        {
            action = action.ToLowerInvariant();
            return action.StartsWith("ach_") || action.StartsWith("extach_") || action.StartsWith("check21_");
        }

        #endregion

        #region Store accounts

        /// <summary>Finds the account of the program (cctype), SSN (ci_ssnum) and billing ZIP (ci_billzip) given.</summary>
        private StoreAccount FindStoreAccount(Dictionary<string, string> r)
        {
            string type = Field(r, "CCTYPE"), ssn = Digits(Field(r, "CI_SSNUM")), zip = Digits(Field(r, "CI_BILLZIP"));
            if (zip.Length > 5) zip = zip.Substring(0, 5);
            return _server.StoreAccounts.FirstOrDefault(a => string.Equals(a.CardType, type, StringComparison.OrdinalIgnoreCase)
                && a.SSN == ssn && a.Zip == zip);
        }

        private PostReply AccountLookup(Dictionary<string, string> r)
        {
            StoreAccount account = FindStoreAccount(r);
            return account == null ? PostReply.Decline(NotFound, "Account not found") : StoreLines(PostReply.Accept("LOOKUP", NewCode()), account);
        }

        /// <summary>A balance inquiry on a store card, keyed (ccnum) or swiped.</summary>
        private PostReply StoreBalanceInquiry(Dictionary<string, string> r)
        {
            Card card;
            PostReply bad = ReadCard(r, false, out card);
            if (bad != null) return bad;
            StoreAccount account = _server.StoreAccounts.FirstOrDefault(a => a.CardNumber == card.Number);
            if (account == null) return PostReply.Decline(NotFound, "Account not found");
            PostReply reply = StoreLines(PostReply.Accept("BALANCE", NewCode()), account);
            reply.Set("entrymethod", card.EntryMethod);
            return reply;
        }

        /// <summary>A payment of the amount onto the account found by lookup: its balance goes down by it.</summary>
        private PostReply AccountPayment(Dictionary<string, string> r)
        {
            StoreAccount account = FindStoreAccount(r);
            if (account == null) return PostReply.Decline(NotFound, "Account not found");
            decimal amount;
            if (!Amount(r, "AMOUNT", out amount) || amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            PostReply reply = StoreLines(PostReply.Accept("ACCOUNTPAYMENT", NewCode()), account);
            MoveStoreBalance(reply, account, -amount);
            reply.Kept["CARD"] = account.CardNumber;
            reply.Set("amount", amount.ToString("0.00", Inv));
            return reply;
        }

        /// <summary>A sale on the account found by lookup, charged to its card; without one, a sale to the card sent.</summary>
        private PostReply SaleViaLookup(Dictionary<string, string> r)
        {
            StoreAccount account = FindStoreAccount(r);
            if (account == null) return Charge(r, "SALE", false);
            var charge = new Dictionary<string, string>(r, StringComparer.OrdinalIgnoreCase);
            charge["CCNUM"] = account.CardNumber;
            charge["EXPMON"] = account.ExpMonth;
            charge["EXPYEAR"] = account.ExpYear;
            charge["CCNAME"] = account.FirstName + " " + account.LastName;
            PostReply reply = Charge(charge, "SALE", false);
            if (reply.Approved) reply.Set("entrymethod", "LOOKUP");
            return reply;
        }

        /// <summary>Moves the account's balance by delta and keeps the move with the transaction (for voids and reversals).</summary>
        private static void MoveStoreBalance(PostReply reply, StoreAccount account, decimal delta)
        {
            account.Balance += delta;
            reply.Kept["STOREDELTA"] = delta.ToString("0.00", Inv);
            reply.Set("balance", account.Balance.ToString("0.00", Inv));
            reply.Set("opentobuy", decimal.ToInt64(account.OpenToBuy * 100m).ToString(Inv));
        }

        /// <summary>The account's holder, card (masked) and ledger: balance and credit limit in dollars, open to buy in cents.</summary>
        private static PostReply StoreLines(PostReply reply, StoreAccount account)
        {
            reply.Set("paytype", ProgramName(account.CardType));
            reply.Set("lender", ProgramName(account.CardType));
            reply.Set("accountnumber", Mask(account.CardNumber));
            reply.Set("last4digits", Last4(account.CardNumber));
            reply.Set("acctname", account.FirstName + " " + account.LastName);
            reply.Set("firstname", account.FirstName);
            reply.Set("lastname", account.LastName);
            reply.Set("address1", account.Address1);
            reply.Set("address2", account.Address2);
            reply.Set("city", account.City);
            reply.Set("state", account.State);
            reply.Set("zipcode", account.Zip);
            reply.Set("phone", account.Phone);
            reply.Set("balance", account.Balance.ToString("0.00", Inv));
            reply.Set("creditlimit", account.CreditLimit.ToString("0.00", Inv));
            reply.Set("opentobuy", decimal.ToInt64(account.OpenToBuy * 100m).ToString(Inv));
            return reply;
        }

        /// <summary>The program's card type name, as the program names it, from the gateway's code.</summary>
        private static string ProgramName(string cardType)
        {
            switch (cardType.ToUpperInvariant())
            {
                case "GDYR": return "Goodyear";
                case "SERV": return "Service Central";
                case "DRVE": return "Drive Card";
                case "GEMY": return "NorleTra";
                case "ALNC": return "ComenityCapital";
                case "FTVA": return "Cydetec Retail Credit";
                case "GNES": return "Genesis Credit";
            }
            return cardType;
        }

        #endregion

        #region Other

        private PostReply CashOtherSale(Dictionary<string, string> r)
        {
            decimal amount;
            if (!Amount(r, "AMOUNT", out amount) || amount <= 0) return PostReply.Decline(BadAmount, "Invalid amount");
            return PostReply.Accept("SALE", NewCode())
                .Set("amount", amount.ToString("0.00", Inv))
                .Set("paytype", "Cash")
                .Set("memberid", Field(r, "MEMBERID"))
                .Set("acctname", Field(r, "ACCTNAME"))
                .Set("mobilephone", Field(r, "CI_MOBILE"))
                .Set("email", Field(r, "CI_EMAIL"));
        }

        private PostReply CardTypeLookup(Dictionary<string, string> r)
        {
            Card card;
            PostReply bad = ReadCard(r, false, out card);
            // A number that fails the checks is still named by its brand: the program always reads PAYTYPE.
            if (bad != null) return bad.Set("paytype", PayType(card.Number));
            PostReply reply = PostReply.Accept("LOOKUP", "");
            GiftCard gift;
            bool isGift = _giftCards.TryGetValue(card.Number, out gift) && gift.Active;
            StoreAccount store = _server.StoreAccounts.FirstOrDefault(a => a.CardNumber == card.Number);
            reply.Set("paytype", isGift ? "Gift Card" : store != null ? ProgramName(store.CardType) : PayType(card.Number));
            reply.Set("prepaidflag", isGift ? "1" : "0");
            reply.Set("accountnumber", Mask(card.Number));
            reply.Set("last4digits", Last4(card.Number));
            return reply;
        }

        #endregion

        #region Cards

        private sealed class Card
        {
            public string Number = string.Empty, Name = string.Empty, Month = string.Empty, Year = string.Empty, EntryMethod = "KEYED";
        }

        /// <summary>
        /// The card of a request: the number sent, or the one read from its tracks or swipe data;
        /// it must pass the Luhn check and, when an expiry is given (or required), not be expired.
        /// </summary>
        private static PostReply ReadCard(Dictionary<string, string> r, bool expiryRequired, out Card card)
        {
            card = new Card { Number = Digits(Field(r, "CCNUM")), Name = Field(r, "CCNAME") };
            string tracks = Field(r, "TRACK1") + " " + Field(r, "TRACK2") + " " + Field(r, "SWIPEDATA");
            Match t1 = Regex.Match(tracks, @"%?B(\d{12,19})\^([^\^]*)\^(\d{2})(\d{2})");
            Match t2 = Regex.Match(tracks, @";?(\d{12,19})=(\d{2})(\d{2})");
            if (card.Number.Length == 0 && (t1.Success || t2.Success))
            {
                card.EntryMethod = "SWIPED";
                card.Number = t1.Success ? t1.Groups[1].Value : t2.Groups[1].Value;
                if (card.Name.Length == 0 && t1.Success) card.Name = t1.Groups[2].Value.Trim();
            }
            card.Month = Field(r, "EXPMON");
            card.Year = Field(r, "EXPYEAR");
            if (card.Month.Length == 0 && (t1.Success || t2.Success))
            {
                card.Year = t1.Success ? t1.Groups[3].Value : t2.Groups[2].Value;
                card.Month = t1.Success ? t1.Groups[4].Value : t2.Groups[3].Value;
            }
            if (Field(r, "EMVFLAG") == "1") card.EntryMethod = "EMV";

            if (card.Number.Length == 0)
                return Field(r, "ENCRYPTEDSWIPEDATA").Length > 0
                    ? PostReply.Decline(Unreadable, "Unable to read the card data")
                    : PostReply.Decline(NoCard, "Card number missing");
            if (card.Number.Length > 19 || !JsonLinkService.Luhn(card.Number)) return PostReply.Decline(BadCard, "Invalid card number");
            int month, year;
            bool hasExpiry = int.TryParse(card.Month, NumberStyles.Integer, Inv, out month) && int.TryParse(card.Year, NumberStyles.Integer, Inv, out year);
            if (!hasExpiry)
                return expiryRequired ? PostReply.Decline(NoExpiry, "Expiration date missing") : null;
            year = int.Parse(card.Year, Inv);
            if (year < 100) year += 2000;
            if (month < 1 || month > 12) return PostReply.Decline(NoExpiry, "Invalid expiration date");
            if (new DateTime(year, month, 1).AddMonths(1) <= DateTime.Today) return PostReply.Decline(Expired, "Card expired");
            return null;
        }

        /// <summary>The answer lines that name the card (never its full number).</summary>
        private static void CardLines(PostReply reply, Dictionary<string, string> r, Card card, string payType)
        {
            if (payType == null)
                payType = Field(r, "ENCRYPTEDPINBLOCK").Length > 0 || Field(r, "CUSTOMERID").Length > 0 ? "Debit" : PayType(card.Number);
            reply.Set("paytype", payType);
            reply.Set("accountnumber", Mask(card.Number));
            reply.Set("last4digits", Last4(card.Number));
            reply.Set("ccname", card.Name);
            reply.Set("expiration", Expiration(card.Month, card.Year));
            reply.Set("entrymethod", card.EntryMethod);
            reply.Kept["CARD"] = card.Number;
            if (card.EntryMethod == "EMV")
                reply.Set("authresponsecode", reply.Approved ? "00" : "05");
        }

        /// <summary>The card brand from the number's first digits, in the program's names.</summary>
        private static string PayType(string number)
        {
            if (number.Length < 4) return "Other";
            int two = int.Parse(number.Substring(0, 2), Inv), four = int.Parse(number.Substring(0, 4), Inv), three = four / 10;
            if (number[0] == '4') return "Visa";
            if (two >= 51 && two <= 55 || four >= 2221 && four <= 2720) return "MasterCard";
            if (two == 34 || two == 37) return "American Express";
            if (four == 6011 || two == 65 || three >= 644 && three <= 649) return "Discover";
            if (two == 35) return "JCB";
            if (two == 36 || two == 38 || three >= 300 && three <= 305) return "Diners Club";
            return "Other";
        }

        private static string Expiration(string month, string year)
        {
            int m, y;
            if (!int.TryParse(month, NumberStyles.Integer, Inv, out m) || !int.TryParse(year, NumberStyles.Integer, Inv, out y)) return string.Empty;
            return m.ToString("00", Inv) + "/" + (y % 100).ToString("00", Inv);
        }

        private static string Mask(string number)
        {
            return number.Length <= 4 ? number : new string('*', number.Length - 4) + Last4(number);
        }

        private static string Last4(string number)
        {
            return number.Length > 4 ? number.Substring(number.Length - 4) : number;
        }

        #endregion

        #region Helpers

        private static string Field(Dictionary<string, string> r, string key)
        {
            string value;
            return r.TryGetValue(key, out value) && value != null ? value.Trim() : string.Empty;
        }

        private static bool Approved(Dictionary<string, string> entry) => Field(entry, "ACCEPTED").Length > 0;

        private static string Digits(string text) => JsonLinkService.Digits(text);

        /// <summary>An amount as the program sends it ("12.50", "1,234.50", "$5").</summary>
        private static bool Amount(Dictionary<string, string> r, string key, out decimal amount)
        {
            return decimal.TryParse(Field(r, key).Replace("$", ""), NumberStyles.Number, Inv, out amount);
        }

        private string NewCode()
        {
            lock (_random) return _random.Next(100000, 1000000).ToString(Inv);
        }

        #endregion
    }
}
