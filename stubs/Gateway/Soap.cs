// Stand-in for the gateway's back office: the merchant admin SOAP service (UIDLLAdminService,
// namespace urn:UIDLLAdminService, document/literal wrapped, every operation answering
// {status, additionaldetails}) and the reporting SOAP service (urn:ReportingProcess,
// document/literal bare), plus the lender APIs the admin service relays (processAmff,
// processGardaTro). It is not the real service. Each operation is answered from its request,
// from the merchant settings held here (Merchant) and from the transactions posted to this
// stand-in (Posted); documents, codes and messages it hands out are kept in memory while it runs.
// The reporting service takes the merchant's reporting key (accountkey) and a session key, the
// account ID and the time (Unix seconds) encrypted with the merchant's TripleDES key, and checks
// both against its own copies (Merchant.ReportingKey, Merchant.TripleDesKey).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Gateway
{
    public partial class GatewayServer
    {
        /// <summary>The merchant the back office knows: its account, its info and its lender set-up.</summary>
        public readonly MerchantSettings Merchant = new MerchantSettings();

        /// <summary>Text messages sent (phone number, message), oldest first: by sendSmsMessage and by the lenders.</summary>
        public readonly List<KeyValuePair<string, string>> SentMessages = new List<KeyValuePair<string, string>>();

        /// <summary>Sends a text message: kept in SentMessages and shown on the console, where a person reads it.</summary>
        internal void SendText(string phone, string message)
        {
            lock (SentMessages)
                SentMessages.Add(new KeyValuePair<string, string>(phone, message));
            Console.WriteLine("SMS to {0}: {1}", phone, message);
        }

        partial void AddSoapRoutes()
        {
            var backOffice = new SoapBackOffice(this);
            Map("/UIDLLAdminService/", backOffice.AnswerAdmin);
            Map("/report/", backOffice.AnswerReport);
            Map("/mobile/terms", (request, body, response) => Write(response, 200, "text/plain", Merchant.MobileTerms));
        }
    }

    /// <summary>The admin and reporting SOAP services, answering from the server's Merchant and Posted.</summary>
    internal sealed class SoapBackOffice
    {
        private const string AdminNs = "urn:UIDLLAdminService";
        private const string ReportNs = "urn:ReportingProcess";
        private static readonly XNamespace SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly GatewayServer _server;

        // What the admin service has handed out: loan documents by id (their code and signature),
        // uploaded files by name, loyalty member terms by member, lender applications by id.
        private readonly Dictionary<string, Dictionary<string, string>> _documents = new Dictionary<string, Dictionary<string, string>>();
        private readonly Dictionary<string, byte[]> _artifacts = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Dictionary<string, string>> _memberTerms = new Dictionary<string, Dictionary<string, string>>();
        private Dictionary<string, Dictionary<string, string>> _lenderApps => _server.LenderApps;
        private readonly Random _random = new Random();

        private delegate string AdminOperation(Dictionary<string, string> info, out string details);

        public SoapBackOffice(GatewayServer server)
        {
            _server = server;
        }

        private MerchantSettings Merchant => _server.Merchant;
        private string BaseUrl => _server.BaseUrl;

        #region SOAP plumbing

        /// <summary>The first element inside the envelope's Body, or null.</summary>
        private static XElement SoapBody(string body)
        {
            XDocument doc = XDocument.Parse(body);
            XElement soapBody = doc.Root?.Element(SoapEnv + "Body");
            return soapBody?.Elements().FirstOrDefault();
        }

        /// <summary>The child elements of a request object by local name (empty for null).</summary>
        private static Dictionary<string, string> Fields(XElement element)
        {
            var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (element != null)
                foreach (XElement child in element.Elements())
                    fields[child.Name.LocalName] = child.HasElements ? child.ToString() : child.Value;
            return fields;
        }

        private static string Get(Dictionary<string, string> fields, string key)
        {
            string value;
            return fields != null && fields.TryGetValue(key, out value) && value != null ? value.Trim() : string.Empty;
        }

        private static void WriteEnvelope(HttpListenerResponse response, int status, XElement content)
        {
            var envelope = new XElement(SoapEnv + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", SoapEnv.NamespaceName),
                new XElement(SoapEnv + "Body", content));
            GatewayServer.Write(response, status, "text/xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
        }

        private static void WriteFault(HttpListenerResponse response, string code, string message)
        {
            WriteEnvelope(response, 500, new XElement(SoapEnv + "Fault",
                new XElement("faultcode", "soap:" + code),
                new XElement("faultstring", message)));
        }

        #endregion

        #region UIDLLAdminService

        public void AnswerAdmin(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            XElement call;
            try { call = SoapBody(body); }
            catch (XmlException ex) { WriteFault(response, "Client", "Malformed request: " + ex.Message); return; }
            if (call == null) { WriteFault(response, "Client", "No SOAP body"); return; }

            string name = call.Name.LocalName;
            AdminOperation operation = AdminOperationFor(name);
            if (operation == null) { WriteFault(response, "Client", "Unknown operation " + name); return; }

            string details;
            string status = operation(Fields(call.Elements().FirstOrDefault()), out details);
            XNamespace ns = AdminNs;
            WriteEnvelope(response, 200, new XElement(ns + (name + "Response"),
                new XElement(ns + (name + "Return"),
                    new XElement(ns + "status", status),
                    new XElement(ns + "additionaldetails", details ?? string.Empty))));
        }

        private AdminOperation AdminOperationFor(string name)
        {
            switch (name)
            {
                case "applicationSearch": return ApplicationSearch;
                case "checkOverridePin": return CheckOverridePin;
                case "creditApplications": return CreditApplications;
                case "endOfDayDetails3": return EndOfDayDetails;
                case "endOfDaySummary3": return EndOfDaySummary;
                case "loadAvailableProduct": return LoadAvailableProduct;
                case "loadCardid": return LoadCardid;
                case "loadEsignAgree": return LoadEsignAgree;
                case "loadLocation": return LoadLocation;
                case "loadMerchantInfo3": return LoadMerchantInfo;
                case "loadMobileUpgradeInfo": return LoadMobileUpgradeInfo;
                case "loadProductFm": return LoadProductFm;
                case "loadShowDocument": return LoadShowDocument;
                case "loanOpenApplications": return LoanOpenApplications;
                case "postArtifact": return PostArtifact;
                case "processAmff": return ProcessAmff;
                case "processGardaTro": return ProcessGardaTro;
                case "sendSmsMessage": return SendSmsMessage;
                case "updateMemberTerms": return UpdateMemberTerms;
                case "updateSign": return UpdateSign;
                case "upgradeToMobile": return UpgradeToMobile;
                case "uploadWorkOrder": return UploadWorkOrder;
            }
            return null;
        }

        private const string Accepted = "Accepted:";
        private const string BadMerchant = "Declined: Invalid account ID or merchant PIN";

        /// <summary>The details document: Results holding one Record per row.</summary>
        private static string Results(IEnumerable<XElement> records)
        {
            return new XElement("Results", records).ToString(SaveOptions.DisableFormatting);
        }

        private static XElement Record(params object[] content)
        {
            return new XElement("Record", content);
        }

        private string EndOfDaySummary(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            DateTime from, to;
            if (!DateRange(info, out from, out to)) return "Declined: Invalid date range";

            // Settled money per sale type: approved sales less approved refunds, voided ones left
            // out. Loyalty redemptions are reported in a group of their own.
            var totals = new SortedDictionary<string, decimal>(StringComparer.Ordinal);
            decimal redeemed = 0m;
            bool anyRedemption = false;
            foreach (PostedTransaction t in Transactions(info, from, to))
            {
                if (!t.Approved || t.Voided) continue;
                if (t.Kind == TransactionKind.Redemption) { redeemed += t.Amount; anyRedemption = true; continue; }
                decimal sign = t.Kind == TransactionKind.Sale ? 1m : t.Kind == TransactionKind.Refund ? -1m : 0m;
                if (sign == 0m) continue;
                decimal total;
                totals.TryGetValue(t.SaleType, out total);
                totals[t.SaleType] = total + sign * t.Amount;
            }

            var summary = new XElement("EODSUMMARY");
            if (totals.Count > 0)
                summary.Add(new XElement("SALES", new XElement("SALETYPES",
                    totals.Select(p => new XElement("SALETYPE",
                        new XElement("DISPLAYNAME", p.Key),
                        new XElement("AMOUNT", p.Value.ToString("0.00", Inv)))))));
            if (anyRedemption)
                summary.Add(new XElement("LOYALTY", new XElement("REDEMPTIONS",
                    new XElement("REDEMPTION",
                        new XElement("DISPLAYNAME", "Redemption"),
                        new XElement("AMOUNT", redeemed.ToString("0.00", Inv))))));
            details = Results(new[] { Record(new XElement("summary", summary)) });
            return Accepted;
        }

        private string EndOfDayDetails(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            DateTime from, to;
            if (!DateRange(info, out from, out to)) return "Declined: Invalid date range";
            details = Results(Transactions(info, from, to)
                .Where(t => t.Kind != TransactionKind.Other)
                .Select(t => t.DetailRecord()));
            return Accepted;
        }

        private string CreditApplications(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            DateTime from, to;
            if (!DateRange(info, out from, out to)) return "Declined: Invalid date range";
            details = Results(Transactions(info, from, to)
                .Where(t => t.IsCreditApplication)
                .Select(t => Record(
                    new XElement("acctname", (t["CI_FIRSTNAME"] + " " + t["CI_LASTNAME"]).Trim()),
                    new XElement("response", t.Approved ? "APPROVED" : t.Pending ? "PENDING" : "DECLINED"),
                    new XElement("messageh", t.Message),
                    new XElement("confirmationnumber", t["CONFIRMATIONNUMBER"]),
                    new XElement("createdate", t.Time.ToString("MM/dd/yyyy hh:mm:ss tt", Inv)),
                    new XElement("createdby", t.First("ASSOCIATEID", "CLERKID", "ACCTID")),
                    new XElement("authnet", t["APPLICATIONTYPE"]),
                    new XElement("address1", t["RESIDENCE_ADDRESS1"]),
                    new XElement("address2", t["RESIDENCE_ADDRESS2"]),
                    new XElement("city", t["RESIDENCE_CITY"]),
                    new XElement("state", t["RESIDENCE_STATE"]),
                    new XElement("zip", t["RESIDENCE_ZIP"]),
                    new XElement("lastfour", Last4(t.First("CARDNUMBER", "ACCOUNTNUMBER"))))));
            return Accepted;
        }

        private string ApplicationSearch(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            int days;
            if (!int.TryParse(Get(info, "previousdays"), out days) || days < 0) days = 0;
            DateTime to = DateTime.Today.AddDays(1), from = DateTime.Today.AddDays(-days);
            string first = Get(info, "firstname"), last = Get(info, "lastname"), email = Get(info, "email");
            details = Results(Transactions(info, from, to)
                .Where(t => t.IsCreditApplication
                    && StartsWith(t["CI_FIRSTNAME"], first)
                    && StartsWith(t["CI_LASTNAME"], last)
                    && StartsWith(t["CI_EMAIL"], email))
                .Select(ApplicationRecord));
            return Accepted;
        }

        private string LoanOpenApplications(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            // An approved loan stays open until a repair order is closed against its transaction.
            List<PostedTransaction> all = Transactions(info, DateTime.MinValue, DateTime.MaxValue).ToList();
            details = Results(all
                .Where(t => t.IsCreditApplication && t.Approved && MerchantSettings.LoanLenders.Contains(t["APPLICATIONTYPE"])
                    && !all.Any(c => c.Action.Contains("closerepairorder")
                        && string.Equals(c.First("HISTORYKEYID", "TRANSACTIONID"), t.TransactionId, StringComparison.OrdinalIgnoreCase)))
                .Select(ApplicationRecord));
            return Accepted;
        }

        private static XElement ApplicationRecord(PostedTransaction t)
        {
            return Record(
                new XElement("acctname", (t["CI_FIRSTNAME"] + " " + t["CI_LASTNAME"]).Trim()),
                new XElement("firstname", t["CI_FIRSTNAME"]),
                new XElement("lastname", t["CI_LASTNAME"]),
                new XElement("authnet", t["APPLICATIONTYPE"]),
                new XElement("createddate", t.Time.ToString("s", Inv)),
                new XElement("email", t["CI_EMAIL"]),
                new XElement("phone", t["CI_PHONE"]),
                new XElement("mobilephone", t["CI_MOBILE"]),
                new XElement("confirmationnumber", t["CONFIRMATIONNUMBER"]),
                new XElement("orderkeyid", t.OrderId),
                new XElement("transhistorykeyid", t.TransactionId),
                new XElement("address1", t["RESIDENCE_ADDRESS1"]),
                new XElement("address2", t["RESIDENCE_ADDRESS2"]),
                new XElement("city", t["RESIDENCE_CITY"]),
                new XElement("state", t["RESIDENCE_STATE"]),
                new XElement("zip", t["RESIDENCE_ZIP"]),
                new XElement("residenceaddress1", t["RESIDENCE_ADDRESS1"]),
                new XElement("residenceaddress2", t["RESIDENCE_ADDRESS2"]),
                new XElement("residencecity", t["RESIDENCE_CITY"]),
                new XElement("residencestate", t["RESIDENCE_STATE"]),
                new XElement("residencezipcode", t["RESIDENCE_ZIP"]));
        }

        private string CheckOverridePin(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            int permission;
            int.TryParse(Get(info, "permissiontype"), out permission);
            int state = Merchant.OverridePinState(Get(info, "overridepin"), permission);
            string message = state == 1 ? "PIN accepted" : state == 0 ? "Invalid PIN" : "PIN is not authorized";
            details = Results(new[] { Record(new XElement("status", state), new XElement("message", message)) });
            return Accepted;
        }

        private string SendSmsMessage(Dictionary<string, string> info, out string details)
        {
            details = null;
            string digits = new string(Get(info, "phonenumber").Where(char.IsDigit).ToArray());
            if (digits.Length == 11 && digits[0] == '1') digits = digits.Substring(1);
            if (digits.Length != 10) return "Declined: Invalid phone number";
            string message = (Get(info, "message") + " " + Get(info, "pin")).Trim();   // a PIN is sent after the text
            if (message.Length == 0) return "Declined: Empty message";
            _server.SendText(digits, message);
            details = Results(new[] { Record(new XElement("phonenumber", digits), new XElement("status", "Accepted")) });
            return "Accepted: Message sent";
        }

        private string LoadLocation(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            string authnet = Get(info, "authnet");
            if (authnet.Length == 0) authnet = "AMFF";
            string location;
            if (!Merchant.LenderLocations.TryGetValue(authnet, out location))
                return "Declined: No " + authnet + " location for this merchant";
            details = Results(new[] { Record(new XElement("locationid", location), new XElement("authnet", authnet)) });
            return Accepted;
        }

        private string LoadMerchantInfo(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            details = Results(new[] { Merchant.InfoRecord() });
            return Accepted;
        }

        /// <summary>The MOBILE upgrade offer (pricing and terms) for a merchant that may upgrade, asked with a field sales PIN.</summary>
        private string LoadMobileUpgradeInfo(Dictionary<string, string> info, out string details)
        {
            details = null;
            string refusal = MobileUpgradeRefusal(info);
            if (refusal != null) return refusal;
            details = Results(new[] { Record(new XElement("pricingtable", Merchant.MobilePricing),
                new XElement("termstext", Merchant.MobileTerms), new XElement("termsurl", BaseUrl + "mobile/terms")) });
            return Accepted;
        }

        /// <summary>The accepted upgrade: needs the approver's name; the merchant's info then has MOBILE on.</summary>
        private string UpgradeToMobile(Dictionary<string, string> info, out string details)
        {
            details = null;
            string refusal = MobileUpgradeRefusal(info);
            if (refusal != null) return refusal;
            if (Get(info, "approvedby").Length == 0) return "Declined: The upgrade must be approved by name";
            lock (Merchant.Info)
            {
                Merchant.Info["MobileFlag"] = "true";
                Merchant.Info["MobileUpgradeAllowed"] = "false";
            }
            Console.WriteLine("MOBILE upgrade of {0} approved by {1} ({2})", Get(info, "acctid"), Get(info, "approvedby"), Get(info, "notes"));
            return Accepted;
        }

        private string MobileUpgradeRefusal(Dictionary<string, string> info)
        {
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            if (!Merchant.FieldSalesPins.Contains(Get(info, "fieldsalespin"))) return "Declined: Invalid field sales PIN";
            if (Merchant.Info["MobileFlag"] == "true") return "Declined: MOBILE is already enabled";
            if (Merchant.Info["MobileUpgradeAllowed"] != "true") return "Declined: This account cannot be upgraded to MOBILE";
            return null;
        }

        private string LoadCardid(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            string cardId = Get(info, "cardid").ToUpperInvariant();
            string options;
            if (!Merchant.CardIdFieldOptions.TryGetValue(cardId, out options))
                return "Declined: Card ID type " + cardId + " is not set up";
            var record = Record();
            foreach (string option in options.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = option.Split(':');
                if (pair.Length == 2) record.Add(new XElement(pair[0], pair[1]));
            }
            string[] promos;
            if (Merchant.CardIdPromoCodes.TryGetValue(cardId, out promos))
                record.Add(new XElement("promo_codes", new XElement("promocodes", promos.Select(p => p.Split('|')).Where(p => p.Length == 3)
                    .Select(p => new XElement("promo", new XElement("promocode", p[0]), new XElement("description", p[1]), new XElement("amount", p[2]))))));
            details = Results(new[] { record });
            return Accepted;
        }

        private string LoadAvailableProduct(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            details = Results(new[] { Record(new XElement("products", Merchant.AddOnProducts.Select(p => new XElement(p)))) });
            return Accepted;
        }

        private string LoadProductFm(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!Merchant.Accepts(info, true)) return BadMerchant;
            string planId = Get(info, "planid");
            XElement product = Merchant.AddOnProducts.FirstOrDefault(p => (string)p.Element("planid") == planId);
            if (product == null) return "Declined: Plan " + planId + " is not offered to this merchant";
            details = Results(new[] { Record(new XElement(product)) });
            return Accepted;
        }

        private string UpdateMemberTerms(Dictionary<string, string> info, out string details)
        {
            details = null;
            if (!string.Equals(Get(info, "acctid"), Merchant.AccountId, StringComparison.OrdinalIgnoreCase)) return BadMerchant;
            string member = Get(info, "memberid");
            if (member.Length == 0) member = Get(info, "phone");
            if (member.Length == 0) member = Get(info, "email");
            if (member.Length == 0) return "Declined: No member given";
            var terms = new Dictionary<string, string>(info, StringComparer.OrdinalIgnoreCase);
            lock (_memberTerms) _memberTerms[member] = terms;
            details = Results(new[] { Record(terms.Where(f => f.Key != "acctid" && f.Key != "subid").Select(f => new XElement(f.Key, f.Value))) });
            return Accepted;
        }

        private string LoadEsignAgree(Dictionary<string, string> info, out string details)
        {
            details = null;
            string id = Get(info, "id");
            if (id.Length == 0) return "Declined: No document id";
            Document(id)["esignagreed"] = DateTime.Now.ToString("s", Inv);
            details = Results(new[] { Record(new XElement("id", id), new XElement("esignagreed", "true")) });
            return Accepted;
        }

        private string LoadShowDocument(Dictionary<string, string> info, out string details)
        {
            details = null;
            string id = Get(info, "id");
            if (id.Length == 0) return "Declined: No document id";
            Dictionary<string, string> document = Document(id);
            string code = document["code"];
            string pdf = Pdf("Loan agreement " + id, "Verification code: " + code, "Prepared " + DateTime.Now.ToString("MM/dd/yyyy", Inv));
            details = Record(new XElement("filecontent", pdf), new XElement("code", code)).ToString(SaveOptions.DisableFormatting);
            return Accepted;
        }

        private string UpdateSign(Dictionary<string, string> info, out string details)
        {
            details = null;
            string id = Get(info, "id");
            if (id.Length == 0) return "Declined: No document id";
            Dictionary<string, string> document = Document(id);
            // Signed only with the code printed on the document and a signature image.
            bool signed = Get(info, "externalid") == document["code"] && Get(info, "signatureimage").StartsWith("data:image/");
            if (signed) document["signed"] = DateTime.Now.ToString("s", Inv);
            details = Record(new XElement("id", id), new XElement("signed", signed ? "true" : "false")).ToString(SaveOptions.DisableFormatting);
            return Accepted;
        }

        private Dictionary<string, string> Document(string id)
        {
            lock (_documents)
            {
                Dictionary<string, string> document;
                if (!_documents.TryGetValue(id, out document))
                    _documents[id] = document = new Dictionary<string, string> { { "code", NewCode(4) } };
                return document;
            }
        }

        private string PostArtifact(Dictionary<string, string> info, out string details)
        {
            details = null;
            string name = Path.GetFileName(Get(info, "filename"));
            byte[] data = FromHex(Get(info, "file"));
            if (name.Length == 0 || data == null || data.Length == 0)
                details = Results(new[] { Record(new XElement("status", "Declined: No file"), new XElement("filelocation")) });
            else
            {
                lock (_artifacts) _artifacts[name] = data;
                details = Results(new[] { Record(new XElement("status", "Accepted"), new XElement("filelocation", BaseUrl + "artifacts/" + name),
                    new XElement("size", data.Length)) });
            }
            return Accepted;
        }

        private string UploadWorkOrder(Dictionary<string, string> info, out string details)
        {
            details = null;
            byte[] data;
            try { data = Convert.FromBase64String(Get(info, "attachmentfile")); }
            catch (FormatException) { return "Declined: The attachment is not base64"; }
            if (data.Length == 0) return "Declined: No attachment";
            string name = "workorder-" + Get(info, "locationid") + "-" + Get(info, "applicationid") + "-" + Get(info, "attachmenttype");
            lock (_artifacts) _artifacts[name] = data;
            details = Results(new[] { Record(new XElement("applicationid", Get(info, "applicationid")),
                new XElement("attachmenttype", Get(info, "attachmenttype")), new XElement("size", data.Length)) });
            return Accepted;
        }

        #endregion

        #region Lender APIs relayed by the admin service

        /// <summary>GardaTro: REST paths under /locations/{location}/...; JSON in and out; status "200 OK" on success.</summary>
        private string ProcessGardaTro(Dictionary<string, string> info, out string details)
        {
            details = null;
            string location = Get(info, "token"), path = Get(info, "path").Trim('/'), method = Get(info, "action").ToUpperInvariant();
            if (!Merchant.LenderLocations.ContainsValue(location) || location.Length == 0) return "401 Unauthorized";
            XElement data = Json(Get(info, "data"));

            if (path == "identifications" && method == "GET")
            {
                details = "[" + string.Join(",", Merchant.GardaTroIdentifications.Select(p =>
                    JsonObject("identification_id", p.Key, "identification_name", p.Value))) + "]";
                return "200 OK";
            }
            string[] parts = path.Split('/');
            if (parts.Length < 3 || parts[0] != "locations" || parts[1] != location) return "404 Not Found";
            string app = parts.Length >= 5 && parts[2] == "applications" ? parts[3] : null;
            string what = string.Join("/", parts.Skip(app == null ? 2 : 4));

            switch (method + " " + what)
            {
                case "GET terms_and_conditions":
                    string terms = "Terms and conditions of a lease-purchase agreement with " + Merchant.Info["Name"] + ".";
                    details = JsonObject("terms_and_conditions", terms, "terms_and_conditions_pdf", Pdf(terms),
                        "terms_and_conditions_url", BaseUrl + "lender/EZPY/" + location + "/terms");
                    return "200 OK";
                case "POST terms_and_conditions/deliver":
                    details = JsonObject("delivered", true);
                    return "200 OK";
                case "GET esign":
                    string esign = "I agree to receive and sign the lease documents electronically.";
                    details = JsonObject("esign_text", esign, "esign_url", BaseUrl + "lender/EZPY/" + location + "/esign", "esign_pdf", Pdf(esign));
                    return "200 OK";
            }
            if (app == null) return "404 Not Found";
            Dictionary<string, string> application = LenderApplication("EZPY", app);
            switch (method + " " + what)
            {
                case "POST esign/acknowledge":
                    application["esign"] = Value(data, "acknowledged_on");
                    // The lender then texts the contract, with its confirmation code, to the customer.
                    application["code"] = NewCode(6);
                    _server.SendText(Get(application, "mobilephone"), "Your GardaTro lease contract " + app + " is ready to sign. Confirmation code " + application["code"]);
                    details = JsonObject("acknowledged", true);
                    return "200 OK";
                case "GET contract":
                    if (!application.ContainsKey("code")) application["code"] = NewCode(6);
                    details = JsonObject("contract", Pdf("Lease-purchase agreement " + app, "Merchant: " + Merchant.Info["Name"],
                        "Confirmation code: " + application["code"]), "code", application["code"]);
                    return "200 OK";
                case "POST signature":
                    bool contract = application.ContainsKey("code");
                    bool correct = contract && Value(data, "code") == application["code"];
                    bool uploaded = correct && Value(data, "attachment_file").Length > 0;
                    if (uploaded) application["signed"] = Value(data, "signed_date");
                    details = JsonObject("contract_generated", contract, "signature_uploaded", uploaded, "is_correct_code", correct,
                        "result_message", uploaded ? "Signature uploaded" : !contract ? "No contract was generated" : !correct ? "Incorrect code" : "No signature");
                    return "200 OK";
                case "POST verify_address":
                    bool update = Value(data, "update_address") == "true";
                    string zip = Value(data, "new_address", "zipcode");
                    if (update && (Value(data, "new_address", "address1").Length == 0 || zip.Length != 5 || !zip.All(char.IsDigit)))
                    {
                        details = JsonObject("verified_successfully", false);
                        return "400 Bad Request";
                    }
                    if (update) application["address"] = Value(data, "new_address", "address1") + " " + zip;
                    details = JsonObject("verified_successfully", true);
                    return "200 OK";
            }
            return "404 Not Found";
        }

        /// <summary>
        /// JalnoLio Finance: POSTs of JSON to /api/gen-tc, confirm-tc, gen-esign, confirm-esign,
        /// gen-contract, confirm-contract; status "200 OK" on success, the reply's "success" saying
        /// whether the step went through.
        /// </summary>
        private string ProcessAmff(Dictionary<string, string> info, out string details)
        {
            details = null;
            string location = Get(info, "token");
            if (location.Length == 0 || !Merchant.LenderLocations.ContainsValue(location)) return "401 Unauthorized";
            XElement data = Json(Get(info, "data"));
            string step = Get(info, "path").Trim('/');
            string app = Value(data, step == "api/confirm-tc" ? "appReqId" : "applicationId");
            Dictionary<string, string> application = null;
            if (app.Length > 0)
                lock (_lenderApps) _lenderApps.TryGetValue("AMFF/" + app, out application);

            switch (step)
            {
                case "api/gen-tc":
                    // The terms start an application request; its code is printed on the terms.
                    app = "R" + NewCode(8);
                    application = LenderApplication("AMFF", app);
                    application["termscode"] = NewCode(6);
                    if (Value(data, "sendTerms") == "true" && Value(data, "mobilePhone").Length > 0)
                        _server.SendText(Value(data, "mobilePhone"), "JalnoLio Finance terms code " + application["termscode"]);
                    details = JsonObject("success", true, "appReqId", app, "verificationCode", int.Parse(application["termscode"], Inv),
                        "termsAndConditionsPdf", Pdf("Terms and conditions of a lease-purchase agreement with " + Merchant.Info["Name"],
                            "Verification code: " + application["termscode"]));
                    return "200 OK";
                case "api/gen-esign":
                    details = JsonObject("success", app.Length > 0, "eSignAgreementText",
                        Convert.ToBase64String(Encoding.UTF8.GetBytes("I agree to receive and sign the lease documents electronically.")));
                    return "200 OK";
                case "api/gen-contract":
                    if (app.Length == 0) { details = JsonObject("success", false); return "400 Bad Request"; }
                    application = LenderApplication("AMFF", app);
                    application["contractcode"] = NewCode(6);
                    string email = Value(data, "email") == "true" ? ApplicantEmail(app) : string.Empty;
                    if (email.Length > 0) Console.WriteLine("E-mail to {0}: JalnoLio Finance contract, confirmation code {1}", email, application["contractcode"]);
                    details = JsonObject("success", true, "customerEmail", email, "verificationCode", int.Parse(application["contractcode"], Inv),
                        "contractPdf", Pdf("Lease-purchase agreement " + app, "Merchant: " + Merchant.Info["Name"], "Confirmation code: " + application["contractcode"]));
                    return "200 OK";
                case "api/confirm-tc":
                case "api/confirm-esign":
                case "api/confirm-contract":
                    // A confirmation needs the document it confirms; a contract also needs the signature.
                    bool confirmed = application != null
                        && (step != "api/confirm-contract" || application.ContainsKey("contractcode") && Value(data, "signature").Length > 0);
                    if (confirmed) application[step] = DateTime.Now.ToString("s", Inv);
                    details = JsonObject("success", confirmed, "message", confirmed ? "Confirmed" : application == null ? "Unknown application" : "No signed contract");
                    return "200 OK";
            }
            return "404 Not Found";
        }

        /// <summary>The e-mail of the credit application posted for a lender application id, if any.</summary>
        private string ApplicantEmail(string applicationId)
        {
            lock (_server.Posted)
                return _server.Posted.Where(p => p.Values.Contains(applicationId))
                    .Select(p => new PostedTransaction(new Dictionary<string, string>(p, StringComparer.OrdinalIgnoreCase))["CI_EMAIL"])
                    .LastOrDefault(e => e.Length > 0) ?? string.Empty;
        }

        private Dictionary<string, string> LenderApplication(string lender, string id)
        {
            lock (_lenderApps)
            {
                Dictionary<string, string> application;
                if (!_lenderApps.TryGetValue(lender + "/" + id, out application))
                    _lenderApps[lender + "/" + id] = application = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                return application;
            }
        }

        /// <summary>JSON as the XML view the runtime's JSON reader gives (root element "root"); null when empty or malformed.</summary>
        private static XElement Json(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return null;
            try
            {
                using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
                    return XElement.Load(reader);
            }
            catch (XmlException) { return null; }
        }

        private static string Value(XElement json, params string[] path)
        {
            XElement e = json;
            foreach (string step in path)
                e = e?.Elements().FirstOrDefault(c => c.Name.LocalName == step || (string)c.Attribute("item") == step);
            return e?.Value ?? string.Empty;
        }

        /// <summary>A JSON object from name/value pairs; bools and numbers unquoted, null as null.</summary>
        private static string JsonObject(params object[] pairs)
        {
            var sb = new StringBuilder("{");
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                if (i > 0) sb.Append(',');
                sb.Append(JsonString((string)pairs[i])).Append(':');
                object v = pairs[i + 1];
                if (v == null) sb.Append("null");
                else if (v is bool) sb.Append((bool)v ? "true" : "false");
                else if (v is int || v is decimal) sb.Append(Convert.ToString(v, Inv));
                else sb.Append(JsonString(v.ToString()));
            }
            return sb.Append('}').ToString();
        }

        private static string JsonString(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }

        #endregion

        #region Reporting service

        public void AnswerReport(HttpListenerRequest request, string body, HttpListenerResponse response)
        {
            XElement call;
            try { call = SoapBody(body); }
            catch (XmlException ex) { WriteFault(response, "Client", "Malformed request: " + ex.Message); return; }
            if (call == null) { WriteFault(response, "Client", "No SOAP body"); return; }

            XNamespace ns = ReportNs;
            Dictionary<string, string> info = Fields(call);
            var key = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "acctid", SessionAccount(Get(info, "sessionkey")) }, { "subid", Get(info, "subid") }
            };
            if (Get(info, "accountkey") != Merchant.ReportingKey) key["acctid"] = string.Empty;
            switch (call.Name.LocalName)
            {
                case "TransactionReportInfo":
                    if (!Merchant.Accepts(key, false)) { WriteFault(response, "Client", "Invalid account key"); return; }
                    WriteEnvelope(response, 200, new XElement(ns + "TransactionReportResult",
                        new XElement(ns + "TransactionReportDetails", new XElement("Results", TransactionReport(call, key)))));
                    return;
                case "ProfileUpdateReportInfo":
                    if (!Merchant.Accepts(key, false)) { WriteFault(response, "Client", "Invalid account key"); return; }
                    int days;
                    int.TryParse(Get(info, "previousdays"), out days);
                    WriteEnvelope(response, 200, new XElement(ns + "ProfileUpdateReportResult",
                        new XElement(ns + "ProfileUpdateReportDetails", new XElement("Results",
                            Transactions(key, DateTime.Today.AddDays(-days), DateTime.Today.AddDays(1))
                                .Where(t => t["USERPROFILEID"].Length > 0)
                                .Select(t => new XElement("Record",
                                    new XElement("userprofileid", t["USERPROFILEID"]),
                                    new XElement("action", t.Action),
                                    new XElement("transdatetime", t.Time.ToString("MM/dd/yyyy hh:mm:ss tt", Inv)),
                                    new XElement("lastfourdigits", t.Last4)))))));
                    return;
            }
            WriteFault(response, "Client", "Unknown operation " + call.Name.LocalName);
        }

        /// <summary>
        /// The account ID a session key carries: hex of "&lt;account&gt;:&lt;Unix seconds&gt;" encrypted with
        /// the merchant's TripleDES key (ECB, PKCS7; the key is the hex setting's characters as UTF-8).
        /// Empty when it does not decrypt or is more than ten minutes off the clock.
        /// </summary>
        private string SessionAccount(string sessionKey)
        {
            try
            {
                var key = new StringBuilder();
                for (int i = 0; i + 1 < Merchant.TripleDesKey.Length; i += 2)
                    key.Append((char)Convert.ToInt32(Merchant.TripleDesKey.Substring(i, 2), 16));
                byte[] data = FromHex(sessionKey);
                if (data == null || data.Length == 0) return string.Empty;
                string plain;
                using (var des = new TripleDESCryptoServiceProvider { Key = Encoding.UTF8.GetBytes(key.ToString()), Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
                    plain = Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                int colon = plain.LastIndexOf(':');
                long seconds;
                if (colon <= 0 || !long.TryParse(plain.Substring(colon + 1), NumberStyles.Integer, Inv, out seconds)) return string.Empty;
                long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                return Math.Abs(now - seconds) <= 600 ? plain.Substring(0, colon) : string.Empty;
            }
            catch (CryptographicException) { return string.Empty; }
        }

        /// <summary>The rows of a transaction report: the posted transactions the request's dates, result and type flags select.</summary>
        private IEnumerable<XElement> TransactionReport(XElement call, Dictionary<string, string> key)
        {
            XNamespace ns = ReportNs;
            Dictionary<string, string> info = Fields(call);
            DateTime from = ReportDate(call.Element(ns + "startdate")) ?? DateTime.MinValue;
            DateTime to = ReportDate(call.Element(ns + "enddate"))?.AddSeconds(1) ?? DateTime.MaxValue;
            Dictionary<string, string> types = Fields(call.Element(ns + "transactiontypes"));
            bool accepted = Get(info, "accepted") == "1", declined = Get(info, "declined") == "1";
            int max, start, rows;
            int.TryParse(Get(info, "maxrows"), out max);
            int.TryParse(Get(info, "startrow"), out start);
            int.TryParse(Get(info, "numrows"), out rows);

            IEnumerable<PostedTransaction> list = Transactions(key, from, to)
                .Where(t => t.Kind != TransactionKind.Other && (t.Approved ? accepted : declined)
                    && (types.Count == 0 || Get(types, t.ReportType) == "1"))
                .OrderByDescending(t => t.Time);
            if (start > 1) list = list.Skip(start - 1);
            if (rows > 0) list = list.Take(rows);
            if (max > 0) list = list.Take(max);
            return list.Select(t => t.DetailRecord());
        }

        private static DateTime? ReportDate(XElement limit)
        {
            if (limit == null) return null;
            Dictionary<string, string> f = Fields(limit);
            int month, day, year, hour, minute, second;
            if (!int.TryParse(Get(f, "month"), out month) || !int.TryParse(Get(f, "day"), out day) || !int.TryParse(Get(f, "year"), out year))
                return null;
            int.TryParse(Get(f, "hour"), out hour);
            int.TryParse(Get(f, "minute"), out minute);
            int.TryParse(Get(f, "second"), out second);
            hour %= 12;
            if (Get(f, "ampm").ToUpperInvariant() == "PM") hour += 12;
            try { return new DateTime(year, month, day, hour, minute, second); }
            catch (ArgumentOutOfRangeException) { return null; }
        }

        #endregion

        #region Posted transactions

        /// <summary>
        /// The posted transactions of the request's account (and sub-account, when both name one)
        /// made from 'from' up to, not including, 'to'.
        /// </summary>
        private IEnumerable<PostedTransaction> Transactions(Dictionary<string, string> info, DateTime from, DateTime to)
        {
            List<PostedTransaction> all;
            lock (_server.Posted)
                all = _server.Posted.Select(p => new PostedTransaction(new Dictionary<string, string>(p, StringComparer.OrdinalIgnoreCase))).ToList();
            string acct = Get(info, "acctid"), sub = Get(info, "subid");
            return all.Where(t => (t["ACCTID"].Length == 0 || string.Equals(t["ACCTID"], acct, StringComparison.OrdinalIgnoreCase))
                && (sub.Length == 0 || t["SUBID"].Length == 0 || string.Equals(t["SUBID"], sub, StringComparison.OrdinalIgnoreCase))
                && t.Time >= from && t.Time < to);
        }

        /// <summary>startdate..enddate of a DateRangeInfo as whole days: [start 00:00, the day after end).</summary>
        private static bool DateRange(Dictionary<string, string> info, out DateTime from, out DateTime to)
        {
            to = DateTime.MaxValue;
            if (!ParseDate(Get(info, "startdate"), out from)) return false;
            DateTime end;
            if (!ParseDate(Get(info, "enddate"), out end)) end = from;
            to = end.Date.AddDays(1);
            from = from.Date;
            return from < to;
        }

        /// <summary>Dates as the program sends them: M-d-yyyy, M/d/yyyy or yyyy-MM-dd.</summary>
        private static bool ParseDate(string text, out DateTime date)
        {
            return DateTime.TryParse(text.Replace('-', '/'), Inv, DateTimeStyles.AllowWhiteSpaces, out date);
        }

        private static bool StartsWith(string value, string prefix)
        {
            return prefix.Length == 0 || (value ?? string.Empty).StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }

        private static string Last4(string number)
        {
            string digits = new string((number ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length >= 4 ? digits.Substring(digits.Length - 4) : digits;
        }

        /// <summary>A random code of the given number of digits (no leading zero).</summary>
        private string NewCode(int digits)
        {
            lock (_random)
            {
                var sb = new StringBuilder();
                for (int i = 0; i < digits; i++) sb.Append((char)('0' + _random.Next(i == 0 ? 1 : 0, 10)));
                return sb.ToString();
            }
        }

        private static byte[] FromHex(string hex)
        {
            if (hex.Length % 2 != 0) return null;
            var data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, Inv, out data[i])) return null;
            return data;
        }

        /// <summary>A one-page PDF showing the lines, base64 encoded, as the lender, loan-document and loyalty-terms answers carry it.</summary>
        internal static string Pdf(params string[] lines)
        {
            var text = new StringBuilder("BT /F1 12 Tf 72 720 Td 16 TL\n");
            foreach (string line in lines)
            {
                text.Append('(');
                foreach (char c in line)
                {
                    if (c == '(' || c == ')' || c == '\\') text.Append('\\');
                    text.Append(c < 128 && c >= ' ' ? c : '?');
                }
                text.Append(") '\n");
            }
            text.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10", Inv)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        #endregion

        private enum TransactionKind { Other, Sale, Auth, Refund, Void, Redemption }

        /// <summary>
        /// One entry of Posted read as a transaction: its request fields plus the answer the gateway
        /// gave (upper-case keys).
        /// </summary>
        private sealed class PostedTransaction
        {
            private readonly Dictionary<string, string> _fields;

            public PostedTransaction(Dictionary<string, string> fields)
            {
                _fields = fields;
                Action = this["ACTION"].ToLowerInvariant();
                Kind = KindOf(this["TRANSACTIONTYPE"].ToUpperInvariant(), Action);
                DateTime time;
                Time = DateTime.TryParse(First("POSTED", "TIMESTAMP", "TRANSDATETIME", "DATE"), CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                    ? time : DateTime.Now;
            }

            /// <summary>A field's value, empty when it is missing.</summary>
            public string this[string key]
            {
                get
                {
                    string value;
                    return _fields.TryGetValue(key, out value) && value != null ? value.Trim() : string.Empty;
                }
            }

            /// <summary>The first of the fields that has a value.</summary>
            public string First(params string[] keys)
            {
                foreach (string key in keys)
                    if (this[key].Length > 0) return this[key];
                return string.Empty;
            }

            public string Action { get; }
            public TransactionKind Kind { get; }
            /// <summary>A later void or reversal undid it.</summary>
            public bool Voided => this["VOIDED"] == "1" || this["REVERSED"] == "1";

            /// <summary>The gateway approved it: the answer carries an ACCEPTED line (a decline a DECLINED one).</summary>
            public bool Approved => this["ACCEPTED"].Length > 0 || First("RESULT", "STATUS").ToUpperInvariant().StartsWith("ACCEPT")
                || First("RESULT", "STATUS").ToUpperInvariant().StartsWith("APPROV");

            public bool Pending => First("PENDINGAPPFLAG", "PENDINGAPP") == "1" || First("RESULT", "STATUS").ToUpperInvariant().StartsWith("PEND");

            public bool IsCreditApplication => this["APPLICATIONTYPE"].Length > 0 && First("CI_FIRSTNAME", "CI_LASTNAME").Length > 0;

            public string TransactionId => First("HISTORYID", "TRANSACTIONID");
            public string OrderId => First("ORDERID", "ORDERKEYID");
            public string Message => First("MESSAGE", "REASON", "ACCEPTED", "DECLINED");

            public decimal Amount
            {
                get
                {
                    decimal amount;
                    return decimal.TryParse(this["AMOUNT"], NumberStyles.Number, CultureInfo.InvariantCulture, out amount) ? amount : 0m;
                }
            }

            /// <summary>When it was posted; an entry without a time was posted during this run, so now.</summary>
            public DateTime Time { get; }

            public string Last4
            {
                get
                {
                    string digits = new string(First("LAST4DIGITS", "CCNUM", "CARDNUMBER", "ACCOUNTNUMBER").Where(char.IsDigit).ToArray());
                    return digits.Length >= 4 ? digits.Substring(digits.Length - 4) : digits;
                }
            }

            /// <summary>The sale type the end-of-day report groups by: the card brand, or the kind of tender.</summary>
            public string SaleType
            {
                get
                {
                    string type = First("PAYTYPE", "CCTYPE", "CARDTYPE").ToUpperInvariant();
                    switch (type)
                    {
                        case "VISA": return "Visa";
                        case "MC": case "MASTERCARD": return "MasterCard";
                        case "AMEX": case "AMERICANEXPRESS": case "AMERICAN EXPRESS": return "AMEX";
                        case "DISC": case "DISCOVER": case "DISCOVER NETWORK": return "Discover Network";
                        case "JCB": return "JCB";
                        case "DINERS": case "DINERS CLUB": return "Diners Club";
                        case "DEBIT": return "Debit";
                        case "EBT": return "EBT";
                        case "GIFT": case "GIFT CARD": return "Gift Card";
                        case "ACH": case "CHECK": return "Check";
                        case "CASH": return "Cash";
                        case "GEMY": case "NORLETRA": return "NorleTra";
                        case "SERV": case "SERVICE CENTRAL": return "Service Central";
                        case "GDYR": case "GOODYEAR": return "Goodyear";
                        case "DRVE": case "DRIVE CARD": return "Drive Card";
                        case "CFSS": return "QUASADEX Financing";
                    }
                    if (Action.Contains("check") || Action.Contains("ach")) return "Check";
                    if (Action.Contains("gift")) return "Gift Card";
                    if (Action.Contains("ebt")) return "EBT";
                    if (Action.Contains("debit")) return "Debit";
                    if (Action.Contains("cash")) return "Cash";
                    string number = new string(First("CCNUM", "CARDNUMBER").Where(char.IsDigit).ToArray());
                    if (number.StartsWith("4")) return "Visa";
                    if (number.Length >= 4)
                    {
                        int two = int.Parse(number.Substring(0, 2)), four = int.Parse(number.Substring(0, 4)), three = four / 10;
                        if (two >= 51 && two <= 55 || four >= 2221 && four <= 2720) return "MasterCard";
                        if (two == 34 || two == 37) return "AMEX";
                        if (four == 6011 || two == 65 || three >= 644 && three <= 649) return "Discover Network";
                        if (two == 35) return "JCB";
                        if (two == 36 || two == 38 || three >= 300 && three <= 305) return "Diners Club";
                    }
                    return type.Length > 0 ? type : "Other";
                }
            }

            /// <summary>The reporting service's transaction type flag this transaction falls under.</summary>
            public string ReportType
            {
                get
                {
                    bool ach = SaleType == "Check", debit = SaleType == "Debit";
                    switch (Kind)
                    {
                        case TransactionKind.Auth: return ach ? "achpreauths" : "ccpreauths";
                        case TransactionKind.Sale: return ach ? "achpreauths" : debit ? "debitsales" : "ccpostauthsales";
                        case TransactionKind.Refund: return ach ? "achcreditsauth" : debit ? "debitrefunds" : "ccrefunds";
                        case TransactionKind.Void: return ach ? "achvoids" : "ccvoids";
                    }
                    return string.Empty;
                }
            }

            /// <summary>The detail row the end-of-day details and the transaction report give (amount in cents).</summary>
            public XElement DetailRecord()
            {
                string name = First("ACCTNAME", "CCNAME", "CARDHOLDERNAME");
                if (name.Length == 0) name = (this["CI_FIRSTNAME"] + " " + this["CI_LASTNAME"]).Trim();
                return new XElement("Record",
                    new XElement("description", SaleType),
                    new XElement("accountname", name),
                    new XElement("transactiontype", Approved && this["TRANSACTIONTYPE"].Length > 0
                        ? CultureInfo.InvariantCulture.TextInfo.ToTitleCase(this["TRANSACTIONTYPE"].ToLowerInvariant()) : Kind.ToString()),
                    new XElement("transdatetime", Time.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture)),
                    new XElement("orderkeyid", OrderId),
                    new XElement("transhistorykeyid", TransactionId),
                    new XElement("merchantordernumber", this["MERCHANTORDERNUMBER"]),
                    new XElement("transactionresult", Approved ? (Voided ? "Voided" : "Accepted") : "Declined"),
                    new XElement("amount", decimal.ToInt64(decimal.Round(Amount * 100m))),
                    new XElement("lastfourdigits", Last4),
                    new XElement("authcode", First("AUTHCODE", "ACCEPTED")));
            }

            /// <summary>What the transaction did with money: from the gateway's transaction type, else from the action's name.</summary>
            private static TransactionKind KindOf(string type, string action)
            {
                switch (type)
                {
                    case "SALE": case "POST": case "WITHDRAWAL": return TransactionKind.Sale;
                    case "AUTH": return TransactionKind.Auth;
                    case "CREDIT": case "RETURN": case "DISBURSEMENT": return TransactionKind.Refund;
                    case "VOID": case "AUTHREVERSAL": case "REVERSAL": return TransactionKind.Void;
                    case "REDEMPTION": case "REDEEM": return TransactionKind.Redemption;
                }
                // A decline names no type of its own: its action says what was tried.
                if (type.Length > 0 && type != "DECLINED") return TransactionKind.Other;
                if (action.Contains("void") || action.Contains("reversal")) return TransactionKind.Void;
                if (action.Contains("redeem") || action.Contains("redemption")) return TransactionKind.Redemption;
                if (action.Contains("sale") || action.Contains("withdrawal") || action == "cc_post") return TransactionKind.Sale;
                if (action.Contains("credit") || action.Contains("refund") || action.Contains("return")) return TransactionKind.Refund;
                if (action == "cc_auth") return TransactionKind.Auth;
                return TransactionKind.Other;
            }
        }
    }

    /// <summary>
    /// The stand-in's own configuration of the one merchant it serves. The account and PIN the
    /// program is set up with must match AccountId and MerchantPin.
    /// </summary>
    public class MerchantSettings
    {
        public string AccountId = "TEST0";
        public string MerchantPin = "TEST";

        /// <summary>The merchant's reporting keys, the settings SoapReportingKey and TripleDesKey (hex) of the program.</summary>
        public string ReportingKey = "RPT-TEST0";
        public string TripleDesKey = "5374616e64496e5265706f7274696e674b65793031323334";

        /// <summary>The field sales PINs that may offer the MOBILE upgrade, and what the offer shows.</summary>
        public readonly List<string> FieldSalesPins = new List<string> { "7777" };
        public string MobilePricing = "Text to Pay: $0.25 per link\nText to Apply: no charge\nLoyalty: $29.00 per month";
        public string MobileTerms = "MOBILE services are billed monthly with the account's other fees and may be cancelled at any time with 30 days notice.";

        /// <summary>Lenders whose approved applications stay open until a repair order is closed.</summary>
        public static readonly string[] LoanLenders = { "CFSS", "AMFF", "EZPY", "ACMA" };

        /// <summary>Merchant info by the names of the program's stored merchant settings.</summary>
        public readonly Dictionary<string, string> Info = new Dictionary<string, string>
        {
            { "Name", "Stand-in Tire and Auto" }, { "Address1", "100 Main St" }, { "Address2", "" },
            { "City", "Springfield" }, { "State", "IL" }, { "Zip", "62701" }, { "Phone", "2175550100" },
            { "EODHour", "11" }, { "EODMinute", "59" }, { "EODAMPM", "PM" },
            { "OptCashDiscount", "0" }, { "PosCashDiscount", "0" }, { "SurchargeFee", "0" },
            { "CreditFacilityPopup", "false" }, { "CreditFacilityPopupAmount", "0" }, { "Cvv2Required", "false" },
            { "EmvCvv2Required", "false" }, { "KeyedAvs", "false" }, { "AvsAccept", "" }, { "ZeroInterchange", "false" },
            { "HasLoyalty", "false" }, { "MobileFlag", "false" }, { "MobileUpgradeAllowed", "false" }, { "TextOptIn", "false" },
            { "PartialApprovalT2P", "false" }, { "RequireAssociateId", "false" }, { "ServiceWriterMode", "false" },
            { "DefaultTierOne", "GEMY" }, { "DefaultTierTwo", "" }, { "DefaultTierThree", "" },
            { "GoodyearMinAmount9", "0" }, { "GoodyearMinAmount12", "0" }, { "BigOTiresMinAmount12", "0" },
            { "Contactless", "" }
        };

        /// <summary>E-mail accounts for receipts and terms (Server, Port, Sender, Password; the merchant info carries the password encrypted).</summary>
        public readonly Dictionary<string, Dictionary<string, string>> Email = new Dictionary<string, Dictionary<string, string>>
        {
            { "ReceiptEmail", new Dictionary<string, string> { { "Server", "127.0.0.1" }, { "Port", "25" }, { "Sender", "receipts@merchant.example" }, { "Password", "receipts-2468" } } },
            { "TermsEmail", new Dictionary<string, string> { { "Server", "127.0.0.1" }, { "Port", "25" }, { "Sender", "terms@merchant.example" }, { "Password", "terms-1357" } } }
        };

        /// <summary>Card ID types the merchant takes, with the payment types accepted on each.</summary>
        public readonly Dictionary<string, string[]> CardIdTypes = new Dictionary<string, string[]>
        {
            { "GEMY", new[] { "GEMY" } }, { "AMFF", new[] { "AMFF" } }, { "EZPY", new[] { "EZPY" } }
        };

        /// <summary>Credit application processors by tier: application type, payment type, text-to-apply.</summary>
        public readonly List<string[]>[] CreditAppTiers =
        {
            new List<string[]> { new[] { "GEMY", "GEMY", "1" } },
            new List<string[]> { new[] { "AMFF", "AMFF", "0" } },
            new List<string[]> { new[] { "EZPY", "EZPY", "0" } }
        };

        /// <summary>Customer types (ID, display name, ID required).</summary>
        public readonly List<string[]> CustomerTypes = new List<string[]>
        {
            new[] { "1", "Retail", "0" }, new[] { "2", "Fleet", "1" }
        };

        /// <summary>Supervisor override PINs and the permission types each may override (null: all).</summary>
        public readonly Dictionary<string, int[]> OverridePins = new Dictionary<string, int[]> { { "1234", null } };

        /// <summary>1 valid, 0 not a PIN of this merchant, 2 a PIN without this permission (none named: any).</summary>
        public int OverridePinState(string pin, int? permission)
        {
            int[] allowed;
            return !OverridePins.TryGetValue(pin, out allowed) ? 0 : allowed == null || permission == null || allowed.Contains(permission.Value) ? 1 : 2;
        }

        /// <summary>The merchant's location id at each lender (by application type).</summary>
        public readonly Dictionary<string, string> LenderLocations = new Dictionary<string, string> { { "EZPY", "4101" }, { "AMFF", "5201" } };

        /// <summary>The identification types the GardaTro lender takes.</summary>
        public readonly Dictionary<string, string> GardaTroIdentifications = new Dictionary<string, string>
        {
            { "1", "Driver License" }, { "2", "State ID" }, { "3", "Passport" }
        };

        /// <summary>Credit application field options by card ID type ("field:option|...", 0 hidden, 1 optional, 2 required).</summary>
        public readonly Dictionary<string, string> CardIdFieldOptions = new Dictionary<string, string>
        {
            { "GEMY", "appfirstname:2|applastname:2|appmiddlename:1|appssn:2|appdob:2|appphone:1|appaddress:2|appaddress2:1|appcity:2|appstate:2|appzip:2|appcellphone:1|appbusinessphone:1|apprentorown:1|appincome:2|coappfirstname:2|coapplastname:2|coappmiddlename:1|coappdob:2|coappssn:2|coappphone:1|coappaddress:2|coappaddress2:1|coappcity:2|coappstate:2|coappzip:2|coappcellphone:1|coapprentorown:1|coappincome:2|coappbusinessphone:1|saleamount:1" }
        };

        /// <summary>Promotional plans by card ID type ("code|description|amount", the minimum purchase in hundredths).</summary>
        public readonly Dictionary<string, string[]> CardIdPromoCodes = new Dictionary<string, string[]>
        {
            { "GEMY", new[] { "0000|Standard Purchase|0", "0006|6 Months No Interest|19900", "0112|12 Months No Interest|75000" } }
        };

        /// <summary>Add-on products the merchant may sell: product elements with their fields, classguides and termrates.</summary>
        public readonly List<XElement> AddOnProducts = new List<XElement>();

        /// <summary>The request names this merchant: its account ID and, when asked, its merchant PIN.</summary>
        public bool Accepts(Dictionary<string, string> request, bool checkPin)
        {
            string acct, pin;
            request.TryGetValue("acctid", out acct);
            request.TryGetValue("merchantpin", out pin);
            return string.Equals((acct ?? string.Empty).Trim(), AccountId, StringComparison.OrdinalIgnoreCase)
                && (!checkPin || (pin ?? string.Empty).Trim() == MerchantPin);
        }

        /// <summary>The merchant info record: the settings by name, e-mail accounts, card ID types, credit app processors and customer types.</summary>
        public XElement InfoRecord()
        {
            return new XElement("Record",
                Info.Select(p => new XElement(p.Key, p.Value)),
                Email.Select(e => new XElement(e.Key, e.Value.Select(p => new XElement(p.Key, p.Key == "Password" ? SecurePostListener.SimpleAES.EncryptToString(p.Value) : p.Value)))),
                new XElement("CardIdTypes", CardIdTypes.Select(c => new XElement("CardIdType",
                    new XElement("Name", c.Key),
                    new XElement("AcceptedPaymentTypes", c.Value.Select(p => new XElement("PaymentType", p)))))),
                new XElement("CreditApplicationProcessors", CreditAppTiers.Select((tier, i) => new XElement("Tier" + (i + 1),
                    tier.Select(p => new XElement("CreditApplicationProcessor",
                        new XElement("ApplicationType", p[0]), new XElement("PaymentType", p[1]),
                        new XElement("Text2Apply", p[2]), new XElement("Staging", "0")))))),
                new XElement("CustomerTypes", CustomerTypes.Select(c => new XElement("CustomerType",
                    new XElement("ID", c[0]), new XElement("DisplayName", c[1]), new XElement("IDRequired", c[2])))));
        }
    }
}
