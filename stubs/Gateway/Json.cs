// Stand-in for the gateway's JSON services: the OAuth token endpoint and the text-to-pay and
// text-to-authorize link APIs (POST of a JSON body, answered {status, message, invoice}), plus
// the customer's side of a link (the page the texted link opens, where the customer pays or
// authorizes with a card). It is not the real service. A request must carry a bearer token the
// token endpoint handed out and name the merchant (acctId, merchantPin). Links are kept in memory
// while it runs, keyed by link code; one link can be an Authorize Link and, once authorized and
// closed, also carry the Pay Link appended to it. There is no text-message channel here: every
// phone counts as opted in to texts, except those put in PendingEnrollment, which get the
// enrollment answer (status -3, keyword and shortcode) instead of a sent link.
//
// Status codes as the program reads them: a Pay Link 0 unpaid, 1 viewed, 2 paid, 3 closed,
// 4 voided; an Authorize Link 0 sent, 1 viewed, 2 authorized, 3 closed, 4 voided. A link may be
// closed once paid (authorized), voided while not yet paid (not closed).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace Gateway
{
    public partial class GatewayServer
    {
        /// <summary>The text-to-pay and text-to-authorize links, and the tokens handed out.</summary>
        internal JsonLinkService Links { get; private set; }

        partial void AddJsonRoutes()
        {
            Links = new JsonLinkService(this);
            Map("/text2apply/oauth/token", Links.Token);
            Map("/text2pay/api/v2/", (q, b, r) => Links.Api(q, b, r, JsonLinkService.PayLink));
            Map("/text2authorize/api/v2/", (q, b, r) => Links.Api(q, b, r, JsonLinkService.AuthorizeLink));
            Map("/text2pay/link/", (q, b, r) => Links.Customer(q, b, r, JsonLinkService.PayLink));
            Map("/text2authorize/link/", (q, b, r) => Links.Customer(q, b, r, JsonLinkService.AuthorizeLink));
            AddLoyaltyRoutes();
        }
    }

    internal sealed class JsonLinkService
    {
        // The program's invoice type flags.
        public const int PayLink = 1, AuthorizeLink = 2, WebsitePayment = 4;

        private const string Unpaid = "0", Viewed = "1", Paid = "2", Closed = "3", Voided = "4";
        private const string EnrollKeyword = "OPTIN", EnrollShortcode = "55123";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly GatewayServer _server;
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly Dictionary<string, Dictionary<string, object>> _links = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        private readonly Random _random = new Random();
        private long _nextKeyId = 1, _nextHistoryId = 3000001, _nextOrderId = 7000001;

        /// <summary>Phones (digits) that have not opted in to texts yet.</summary>
        public readonly HashSet<string> PendingEnrollment = new HashSet<string>();

        /// <summary>The message templates the merchant offers for a Pay Link's description.</summary>
        public readonly List<string> CustomerMessages = new List<string>
        {
            "Your vehicle is ready for pickup.",
            "Your vehicle will be ready at <T:Pickup Time> on <D:Pickup Date>."
        };

        public JsonLinkService(GatewayServer server)
        {
            _server = server;
        }

        /// <summary>The OAuth token endpoint: a password grant sent with the client's Basic credentials gets a token.</summary>
        public void Token(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            Dictionary<string, object> grant = JsonText.Parse(body) as Dictionary<string, object>;
            string basic = request.Headers["Authorization"] ?? string.Empty;
            // Only the shape of the request is checked here. Any Basic header sent with a password
            // grant gets a token, because neither the client credentials nor the grant's username
            // and password are ever compared with anything. An OAuth authorization server would
            // instead answer unknown client credentials or a wrong password with an error.
            if (grant == null || !basic.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase) || Text(grant, "grant_type") != "password")
            {
                Error(response, 401, "Unauthorized", "invalid_client", "A password grant with client credentials is required");
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            lock (_tokens) _tokens.Add(token);
            GatewayServer.Write(response, 200, "application/json", JsonText.Write(new Dictionary<string, object>
            {
                { "access_token", token },
                { "client_id", basic.Substring(6).Trim() },
                { "scope", new List<object> { Text(grant, "scope") } },
                { "user_allowed_locations", new List<object>() }
            }));
        }

        /// <summary>Bearer check for the API routes; answers 401 itself when it fails.</summary>
        internal bool Authorized(HttpListenerRequest request, HttpListenerResponse response)
        {
            string header = request.Headers["Authorization"] ?? string.Empty;
            bool known;
            lock (_tokens) known = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && _tokens.Contains(header.Substring(7).Trim());
            if (!known) Error(response, 401, "Unauthorized", "invalid_token", "A valid bearer token is required");
            return known;
        }

        /// <summary>An error the way the gateway's front end gives it: an XML Error element.</summary>
        internal static void Error(HttpListenerResponse response, int code, string description, string message, string details)
        {
            var error = new XElement("Error",
                new XElement("statusCode", code.ToString(Inv)),
                new XElement("description", description),
                new XElement("message", message),
                new XElement("details", details));
            GatewayServer.Write(response, code, "application/xml", error.ToString());
        }

        /// <summary>One text-to-pay or text-to-authorize API operation, named by the last part of the path.</summary>
        public void Api(HttpListenerRequest request, string body, HttpListenerResponse response, int type)
        {
            if (!Authorized(request, response)) return;
            Dictionary<string, object> req = JsonText.Parse(body) as Dictionary<string, object>;
            Dictionary<string, object> answer;
            if (req == null)
                answer = Answer(1, "The request is not valid JSON");
            else if (!_server.Merchant.Accepts(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                     { { "acctid", Text(req, "acctId") }, { "merchantpin", Text(req, "merchantPin") } }, true))
                answer = Answer(1, "Invalid merchant account or PIN");
            else
            {
                string op = request.Url.AbsolutePath.TrimEnd('/');
                op = op.Substring(op.LastIndexOf('/') + 1).ToLowerInvariant();
                Dictionary<string, object> info = Object(req, "invoiceInfo") ?? new Dictionary<string, object>();
                lock (_links)
                {
                    switch (op)
                    {
                        case "generateinvoice": answer = Generate(req, info, type); break;
                        case "appendinvoice": answer = Append(req, info, type); break;
                        case "sendinvoice": answer = Resend(info, type); break;
                        case "loadinvoice": answer = Load(info, type); break;
                        case "updateinvoice": answer = Update(info, type); break;
                        case "loadallopeninvoice": answer = List(info, type, null, null); break;
                        case "loadallinvoicebyphone": answer = List(info, type, Digits(Text(info, "phone")), null); break;
                        case "loadpaidnotclosedinvoice": answer = List(info, PayLink, null, Paid); break;
                        case "convertpdftopng": answer = Convert(info); break;
                        case "loadcustomermessages":
                            answer = Answer(0, "Customer messages loaded");
                            answer["invoice"] = new Dictionary<string, object> { { "customerMessages", CustomerMessages.Cast<object>().ToList() } };
                            break;
                        default: answer = Answer(1, "Unsupported operation " + op); break;
                    }
                }
            }
            GatewayServer.Write(response, 200, "application/json", JsonText.Write(answer));
        }

        #region Operations

        private Dictionary<string, object> Generate(Dictionary<string, object> req, Dictionary<string, object> info, int type)
        {
            string phone = Digits(Text(info, "phone"));
            decimal amount;
            string bad = phone.Length != 10 ? "A 10-digit mobile phone is required"
                : Text(info, "name").Length == 0 ? "The customer name is required"
                : !Amount(Text(Object(req, "formInfo"), "amount"), out amount) || amount < 0 || (type == PayLink && amount == 0) ? "Invalid amount"
                : type == AuthorizeLink && Text(info, "merchantOrderNumber").Length == 0 ? "The work order number is required"
                : type == AuthorizeLink && Text(info, "invoiceFile").Length == 0 ? "The work order file is required"
                : null;
            if (bad != null) return Answer(1, bad);

            string code;
            do code = NewLinkCode(); while (_links.ContainsKey(code));
            var link = new Dictionary<string, object>
            {
                { "linkCode", code },
                { "invoiceKeyId", (_nextKeyId++).ToString(Inv) },
                { "acctId", Text(req, "acctId") },
                { "subId", Text(req, "subId") },
                { "invoiceType", type },
                { "invoiceUrl", _server.BaseUrl + (type == PayLink ? "text2pay" : "text2authorize") + "/link/" + code }
            };
            TakeInvoice(link, req, info, type);
            _links[code] = link;
            return Sent(link, type == PayLink ? "The Pay Link was sent" : "The Authorize Link was sent");
        }

        /// <summary>
        /// Appends to an existing link. On an Authorize Link, the new work order replaces the one not
        /// yet authorized and the link is sent again; a Pay Link appended to a link starts it unpaid.
        /// </summary>
        private Dictionary<string, object> Append(Dictionary<string, object> req, Dictionary<string, object> info, int type)
        {
            Dictionary<string, object> link = Find(Text(info, "linkCode"));
            if (link == null) return Answer(1, "Link not found");
            decimal amount;
            if (!Amount(Text(Object(req, "formInfo"), "amount"), out amount) || amount < 0 || (type == PayLink && amount == 0))
                return Answer(1, "Invalid amount");
            if (type == AuthorizeLink)
            {
                if (!IsType(link, AuthorizeLink)) return Answer(1, "Not an Authorize Link");
                if (Text(link, "invoiceStatusT2Authorize") == Closed) return Answer(1, "The Authorize Link is closed");
            }
            else
            {
                string payStatus = Text(link, "invoiceStatus");
                if (IsType(link, PayLink) && payStatus != Voided) return Answer(1, "The link already carries a Pay Link");
                if (IsType(link, AuthorizeLink) && Text(link, "invoiceStatusT2Authorize") != Closed && Text(link, "invoiceStatusT2Authorize") != Paid)
                    return Answer(1, "The Authorize Link is not authorized");
            }
            link["invoiceType"] = (int)link["invoiceType"] | type;
            TakeInvoice(link, req, info, type);
            return Sent(link, type == PayLink ? "The Pay Link was appended" : "The Authorize Link was appended");
        }

        private Dictionary<string, object> Resend(Dictionary<string, object> info, int type)
        {
            Dictionary<string, object> link = Find(Text(info, "linkCode"));
            if (link == null || !IsType(link, type)) return Answer(1, "Link not found");
            string phone = Digits(Text(info, "phone"));
            if (phone.Length == 10) link["phone"] = phone;
            return Sent(link, "The link was resent");
        }

        private Dictionary<string, object> Load(Dictionary<string, object> info, int type)
        {
            Dictionary<string, object> link = Find(Text(info, "linkCode"));
            if (link == null || !IsType(link, type)) return Answer(1, "Link not found");
            Dictionary<string, object> answer = Answer(0, "Link loaded");
            answer["invoice"] = new Dictionary<string, object>(link);
            return answer;
        }

        private Dictionary<string, object> Update(Dictionary<string, object> info, int type)
        {
            Dictionary<string, object> link = Find(Text(info, "linkCode"));
            if (link == null || !IsType(link, type)) return Answer(1, "Link not found");
            bool authorize = Text(info, "invoiceStatusT2Authorize").Length > 0;
            string key = authorize ? "invoiceStatusT2Authorize" : "invoiceStatus";
            string wanted = Text(info, key), now = Text(link, key);
            bool allowed = wanted == Closed ? (now == Paid || now == Closed)
                : wanted == Voided ? (authorize ? now != Closed && now != Voided : now == Unpaid || now == Viewed)
                : false;
            if (!allowed) return Answer(1, "The link's status does not allow this change");
            link[key] = wanted;
            if (Text(info, "identificationType").Length > 0) link["identificationType"] = Text(info, "identificationType");
            if (Text(info, "identification").Length > 0) link["identification"] = Text(info, "identification");
            return Answer(0, wanted == Closed ? "The link was closed" : "The link was voided");
        }

        /// <summary>The links of the type(s) asked for, sent within the age given, optionally of one phone or status.</summary>
        private Dictionary<string, object> List(Dictionary<string, object> info, int type, string phone, string payStatus)
        {
            int days;
            if (!int.TryParse(Text(info, "maxAgeInDays"), NumberStyles.Integer, Inv, out days) || days <= 0)
                return Answer(1, "maxAgeInDays is required");
            int wanted;
            if (!int.TryParse(Text(info, "invoiceType"), NumberStyles.Integer, Inv, out wanted) || wanted == 0)
                wanted = type == PayLink ? PayLink | WebsitePayment : type;
            DateTime since = DateTime.Now.AddDays(-days);
            var list = _links.Values
                .Where(l => ((int)l["invoiceType"] & wanted) != 0)
                .Where(l => DateTime.ParseExact(Text(l, "invoiceDate"), "MM/dd/yyyy HH:mm:ss", Inv) >= since)
                .Where(l => phone == null || Text(l, "phone") == phone)
                .Where(l => payStatus == null || (IsType(l, PayLink) && Text(l, "invoiceStatus") == payStatus))
                .Select(l => (object)l.Where(f => f.Key != "invoiceFile" && f.Key != "fileInfo").ToDictionary(f => f.Key, f => f.Value))
                .ToList();
            Dictionary<string, object> answer = Answer(0, list.Count + " link(s) found");
            answer["invoice"] = list;
            return answer;
        }

        /// <summary>The work order PDF as page images: one blank page image per page of the document.</summary>
        private Dictionary<string, object> Convert(Dictionary<string, object> info)
        {
            Dictionary<string, object> fileInfo = PageImages(Text(info, "fileName"), Text(info, "invoiceFile"));
            if (fileInfo == null) return Answer(1, "The file is not a PDF document");
            Dictionary<string, object> answer = Answer(0, "The PDF was converted");
            answer["invoice"] = new Dictionary<string, object> { { "fileInfo", fileInfo } };
            return answer;
        }

        #endregion

        #region Customer side

        /// <summary>
        /// The page a texted link opens: showing it marks the link viewed; posting a card (ccnum,
        /// expmon, expyear) pays a Pay Link or authorizes an Authorize Link.
        /// </summary>
        public void Customer(HttpListenerRequest request, string body, HttpListenerResponse response, int type)
        {
            string code = request.Url.AbsolutePath.TrimEnd('/');
            code = code.Substring(code.LastIndexOf('/') + 1);
            string page;
            int status = 200;
            lock (_links)
            {
                Dictionary<string, object> link = Find(code);
                string key = type == PayLink ? "invoiceStatus" : "invoiceStatusT2Authorize";
                if (link == null || !IsType(link, type))
                {
                    status = 404;
                    page = "Link not found";
                }
                else if (request.HttpMethod != "POST")
                {
                    if (Text(link, key) == Unpaid) link[key] = Viewed;
                    page = string.Format(Inv, "{0}: {1} ${2:0.00}", Text(link, "name"), type == PayLink ? "amount due" : "work order total", Amount(Text(link, "amount")));
                }
                else if (Text(link, key) != Unpaid && Text(link, key) != Viewed)
                {
                    status = 409;
                    page = "This link can no longer be used";
                }
                else
                {
                    var form = HttpUtility.ParseQueryString(body ?? string.Empty);
                    string card = Digits(form["ccnum"]);
                    int month, year;
                    bool expiryOk = int.TryParse(form["expmon"], out month) && int.TryParse(form["expyear"], out year)
                        && month >= 1 && month <= 12 && new DateTime(year < 100 ? 2000 + year : year, month, 1).AddMonths(1) > DateTime.Today;
                    if (!Luhn(card) || !expiryOk)
                    {
                        status = 402;
                        page = "The card was declined";
                    }
                    else
                    {
                        Settle(link, type, card);
                        link[key] = Paid;
                        page = type == PayLink ? "Thank you for your payment" : "Thank you, the work order is authorized";
                    }
                }
            }
            GatewayServer.Write(response, status, "text/html", "<html><body><p>" + HttpUtility.HtmlEncode(page) + "</p></body></html>");
        }

        /// <summary>Records the card payment (a sale) or authorization of a link in Posted and on the link.</summary>
        private void Settle(Dictionary<string, object> link, int type, string card)
        {
            string historyId = (_nextHistoryId++).ToString(Inv), orderId = (_nextOrderId++).ToString(Inv);
            string authCode;
            lock (_random) authCode = _random.Next(100000, 1000000).ToString(Inv);
            string cardType = card.StartsWith("4") ? "Visa" : card.StartsWith("5") ? "MasterCard"
                : card.StartsWith("34") || card.StartsWith("37") ? "American Express" : card.StartsWith("6") ? "Discover" : "Credit Card";
            link["last4Digits"] = card.Substring(card.Length - 4);
            link["cardDescription"] = cardType;
            link["authCode"] = authCode;
            if (type == AuthorizeLink) return;

            link["historyId"] = historyId;
            link["orderKeyId"] = orderId;
            link["paidDate"] = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", Inv);
            var entry = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ACTION", "text2pay" }, { "ACCTID", Text(link, "acctId") }, { "SUBID", Text(link, "subId") },
                { "TRANSACTIONTYPE", "SALE" }, { "ACCEPTED", "SALE:" + authCode }, { "STATUS", "Accepted" },
                { "AUTHCODE", authCode }, { "HISTORYID", historyId }, { "ORDERID", orderId }, { "REFCODE", historyId },
                { "AMOUNT", Amount(Text(link, "amount")).ToString("0.00", Inv) }, { "TAXAMOUNT", Text(link, "taxAmount") },
                { "PAYTYPE", cardType }, { "ACCOUNTNUMBER", "************" + card.Substring(card.Length - 4) },
                { "CCNAME", Text(link, "name") }, { "MERCHANTORDERNUMBER", Text(link, "merchantOrderNumber") },
                { "LINKCODE", Text(link, "linkCode") }, { "TIMESTAMP", Text(link, "paidDate") }
            };
            lock (_server.Posted) _server.Posted.Add(entry);
        }

        #endregion

        #region Helpers

        /// <summary>Copies the customer and order of a generate or append request onto the link and (re)sends it.</summary>
        private void TakeInvoice(Dictionary<string, object> link, Dictionary<string, object> req, Dictionary<string, object> info, int type)
        {
            foreach (string field in new[] { "name", "description", "merchantOrderNumber", "email", "address1", "address2", "city", "state", "zip", "authorizationText" })
                if (Text(info, field).Length > 0) link[field] = Text(info, field);
            if (Digits(Text(info, "phone")).Length == 10) link["phone"] = Digits(Text(info, "phone"));
            link["amount"] = Amount(Text(Object(req, "formInfo"), "amount")).ToString("0.00", Inv);
            link["taxAmount"] = Amount(Text(info, "taxAmount")).ToString("0.00", Inv);
            foreach (string money in new[] { "optCashDiscount", "surchargeFee" })
                if (Text(info, money).Length > 0) link[money] = Amount(Text(info, money)).ToString("0.00", Inv);
            if (Text(info, "invoiceFile").Length > 0)
            {
                link["invoiceFile"] = Text(info, "invoiceFile");
                Dictionary<string, object> pages = PageImages(link["linkCode"] + ".pdf", Text(info, "invoiceFile"));
                if (pages != null) link["fileInfo"] = pages;
            }
            link["invoiceDate"] = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", Inv);
            link[type == PayLink ? "invoiceStatus" : "invoiceStatusT2Authorize"] = Unpaid;
        }

        /// <summary>The answer to a sent link: the link, or the enrollment details while its phone has not opted in.</summary>
        private Dictionary<string, object> Sent(Dictionary<string, object> link, string message)
        {
            Dictionary<string, object> answer;
            if (PendingEnrollment.Contains(Text(link, "phone")))
            {
                answer = Answer(-3, "The customer must text " + EnrollKeyword + " to " + EnrollShortcode + " to receive texts");
                answer["invoice"] = new Dictionary<string, object>
                {
                    { "keyword", EnrollKeyword }, { "shortcode", EnrollShortcode }, { "linkCode", link["linkCode"] }, { "invoiceSignature", link["invoiceKeyId"] }
                };
                return answer;
            }
            answer = Answer(0, message);
            answer["invoice"] = new Dictionary<string, object>(link);
            return answer;
        }

        private Dictionary<string, object> Find(string code)
        {
            Dictionary<string, object> link;
            return code != null && _links.TryGetValue(code, out link) ? link : null;
        }

        private static bool IsType(Dictionary<string, object> link, int type) => ((int)link["invoiceType"] & type) != 0;

        private static Dictionary<string, object> Answer(int status, string message)
        {
            return new Dictionary<string, object> { { "status", status }, { "message", message } };
        }

        private string NewLinkCode()
        {
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            lock (_random) return new string(Enumerable.Range(0, 8).Select(i => chars[_random.Next(chars.Length)]).ToArray());
        }

        internal static string Text(Dictionary<string, object> obj, string key)
        {
            object value;
            if (obj == null || !obj.TryGetValue(key, out value) || value == null) return string.Empty;
            return System.Convert.ToString(value, Inv).Trim();
        }

        private static Dictionary<string, object> Object(Dictionary<string, object> obj, string key)
        {
            object value;
            return obj != null && obj.TryGetValue(key, out value) ? value as Dictionary<string, object> : null;
        }

        internal static string Digits(string text) => new string((text ?? string.Empty).Where(char.IsDigit).ToArray());

        private static bool Amount(string text, out decimal amount)
        {
            return decimal.TryParse((text ?? string.Empty).Replace("$", ""), NumberStyles.Number, Inv, out amount);
        }

        private static decimal Amount(string text)
        {
            decimal amount;
            return Amount(text, out amount) ? amount : 0m;
        }

        /// <summary>A card number of at least 12 digits that passes the Luhn check (the stand-in's one card check).</summary>
        internal static bool Luhn(string number)
        {
            if (number.Length < 12) return false;
            int sum = 0;
            for (int i = 0; i < number.Length; i++)
            {
                int d = number[number.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            return sum % 10 == 0;
        }

        /// <summary>
        /// One page image per page of a base64 PDF (counted by its page objects), in the program's
        /// fileInfo form; null when the data is not a PDF. The pages are blank images of letter
        /// proportions: the stand-in does not render PDF content.
        /// </summary>
        private static Dictionary<string, object> PageImages(string fileName, string base64Pdf)
        {
            byte[] pdf;
            try { pdf = System.Convert.FromBase64String(base64Pdf); }
            catch (FormatException) { return null; }
            string text = Encoding.ASCII.GetString(pdf);
            if (!text.StartsWith("%PDF")) return null;
            int pages = Math.Max(1, System.Text.RegularExpressions.Regex.Matches(text, @"/Type\s*/Page(?!s)").Count);
            string png = System.Convert.ToBase64String(BlankPng(85, 110));
            return new Dictionary<string, object>
            {
                { "fileName", fileName },
                { "fileContent", Enumerable.Range(1, pages).Select(p => (object)new Dictionary<string, object> { { "page", p }, { "content", png } }).ToList() }
            };
        }

        /// <summary>A white RGB PNG of the given size.</summary>
        private static byte[] BlankPng(int width, int height)
        {
            var raw = new MemoryStream();
            for (int y = 0; y < height; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width * 3; x++) raw.WriteByte(255);
            }
            byte[] data = raw.ToArray();
            var z = new MemoryStream();
            z.WriteByte(0x78); z.WriteByte(0x9C);
            using (var deflate = new DeflateStream(z, CompressionMode.Compress, true)) deflate.Write(data, 0, data.Length);
            uint adler1 = 1, adler2 = 0;
            foreach (byte b in data) { adler1 = (adler1 + b) % 65521; adler2 = (adler2 + adler1) % 65521; }
            WriteBig(z, (adler2 << 16) | adler1);

            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var header = new MemoryStream();
            WriteBig(header, (uint)width); WriteBig(header, (uint)height);
            header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
            Chunk(png, "IHDR", header.ToArray());
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void Chunk(Stream png, string type, byte[] data)
        {
            WriteBig(png, (uint)data.Length);
            byte[] typeBytes = Encoding.ASCII.GetBytes(type);
            png.Write(typeBytes, 0, 4);
            png.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typeBytes.Concat(data))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteBig(png, crc ^ 0xFFFFFFFF);
        }

        private static void WriteBig(Stream s, uint value)
        {
            s.WriteByte((byte)(value >> 24)); s.WriteByte((byte)(value >> 16)); s.WriteByte((byte)(value >> 8)); s.WriteByte((byte)value);
        }

        #endregion
    }

    /// <summary>JSON read into dictionaries, lists, strings, numbers and bools, and written back.</summary>
    internal static class JsonText
    {
        /// <summary>The value of a JSON text; null when it is not JSON.</summary>
        public static object Parse(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return null;
            try
            {
                using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
                    return Value(XElement.Load(reader));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static object Value(XElement e)
        {
            switch ((string)e.Attribute("type") ?? "string")
            {
                case "object":
                    var obj = new Dictionary<string, object>();
                    foreach (XElement child in e.Elements())
                        obj[(string)child.Attribute("item") ?? child.Name.LocalName] = Value(child);
                    return obj;
                case "array":
                    return e.Elements().Select(Value).ToList();
                case "number":
                    return decimal.Parse(e.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                case "boolean":
                    return e.Value == "true";
                case "null":
                    return null;
                default:
                    return e.Value;
            }
        }

        public static string Write(object value)
        {
            var sb = new StringBuilder();
            Write(sb, value);
            return sb.ToString();
        }

        private static void Write(StringBuilder sb, object value)
        {
            if (value == null) sb.Append("null");
            else if (value is string s) WriteString(sb, s);
            else if (value is bool b) sb.Append(b ? "true" : "false");
            else if (value is int || value is long || value is decimal || value is double)
                sb.Append(System.Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (value is IDictionary<string, object> obj)
            {
                sb.Append('{');
                bool first = true;
                foreach (var pair in obj)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, pair.Key);
                    sb.Append(':');
                    Write(sb, pair.Value);
                }
                sb.Append('}');
            }
            else if (value is IEnumerable list)
            {
                sb.Append('[');
                bool first = true;
                foreach (object item in list)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    Write(sb, item);
                }
                sb.Append(']');
            }
            else WriteString(sb, value.ToString());
        }

        private static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
