// Stand-in for the lenders behind the gateway's credit-application actions (the form POST of the
// program's SecurePost*CreditApp, SecurePostQuickScreen and loan classes). It is not the real
// service. Each application is decided from what was submitted:
//   - declined when the applicant's name or address (street and zip) is missing, when a full
//     application has no 9-digit SSN, or when the income is not above zero;
//   - approved otherwise, with a credit limit of 15% of the yearly income rounded down to $100,
//     at least $500 and at most $10,000;
//   - a yearly income under $12,000 is sent to review instead, where the lender's flow has one:
//     referred (NorleTra (GEMY), LORVALIN, Callaria, ALNC, JalnoLio Finance) or pending
//     (Ralnetra, GardaTro, QUASADEX), a pending application being approved at its next status
//     request with half the limit.
// The yearly income is YEARLYINCOME, or MONTHLYINCOME x 12, or PAYCHECKAMOUNT x 26 (NorleTra
// (GEMY) sends the monthly net income under YEARLYINCOME, so there it is x 12 too). Approved
// loans and leases then go through their checkout steps (repair order, down payment, e-sign,
// contract, close) as the program requests them; the e-sign and contract steps of JalnoLio Finance
// and GardaTro are made through the admin service (Soap.cs) and read back from LenderApps.
// Applications are kept in memory while the stand-in runs. The QUASADEX content service (vehicle
// makes and models, the state's loan disclosure, the e-sign disclosure) is answered under
// /api/makes, /disclosure and /esign_disclosure; the LORVALIN lender's terms documents (the
// version, the card agreement page to print with its page image, the text-to-apply pages and PDFs)
// under /fastload-content/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gateway
{
    public partial class GatewayServer
    {
        /// <summary>
        /// What the lenders know of each application, by "lender/application id" (e.g. "AMFF/T1234"):
        /// shared by the admin service's lender relays and the credit-application actions.
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, string>> LenderApps =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        internal CreditAppLenders CreditApps { get; private set; }

        partial void AddCreditAppRoutes();

        partial void AddCreditAppRoutes()
        {
            CreditApps = new CreditAppLenders(this);
            CreditApps.RegisterWith(PostService);
            Map("/api/makes", CreditAppLenders.VehicleMakes);
            Map("/disclosure", CreditAppLenders.Disclosure);
            Map("/esign_disclosure", CreditAppLenders.EsignDisclosure);
            Map("/fastload-content/", CreditAppLenders.LorvalinTerms);
        }
    }

    /// <summary>The lenders' side of the credit-application and loan actions.</summary>
    internal sealed class CreditAppLenders
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal const int Incomplete = 2001, NoIncome = 2002, NotFound = 2003, WrongState = 2004, BadPin = 2005, NoTerms = 2006;
        internal const decimal ReviewIncome = 12000m, MinLimit = 500m, MaxLimit = 10000m, Apr = 29.99m;
        private const int Payments = 26;

        internal enum Outcome { Approved, Review, Declined, DeclinedByCustomer }

        /// <summary>One application (or loan) as the lender keeps it.</summary>
        internal sealed class Application
        {
            public string Lender, OrderId, TransactionId, ConfirmationNumber, CardNumber, ApplicationId, LeaseNumber, Pin, Reason;
            public Outcome Outcome;
            public bool PreScreen, Pending;
            public decimal Limit, Amount, DownPayment;
            public string Status;
            public int ChecksSinceDocs = -1;
            public Dictionary<string, string> LastRequest;
            public readonly Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        private readonly GatewayServer _server;
        private readonly Dictionary<string, Application> _byOrder = new Dictionary<string, Application>();
        private readonly Random _random = new Random();
        private long _nextOrder = 7000001, _nextTransaction = 3000001, _nextLease = 880001;

        public CreditAppLenders(GatewayServer server)
        {
            _server = server;
        }

        public void RegisterWith(PostTransactionService post)
        {
            post.Register("cc_quickscreen", QuickScreen);
            post.Register("cc_quickscreen_accept", QuickScreenAccept);
            post.Register("cc_quickscreen_decline", QuickScreenDecline);
            post.Register("cc_applyforcredit", ApplyForCredit);
            post.Register("cc_applyforcredit_decision", CreditDecision);
            post.Register("ApplyForLoan", ApplyForLoan);
            post.Register("GetApplicationStatus", GetApplicationStatus);
            post.Register("SubmitApplication", r => Step(r, SubmitApplication));
            post.Register("GetMobilePhone", r => Step(r, (app, reply) => { reply.Set("mobilephone", app.Fields.Get("CI_MOBILE")); }));
            post.Register("AddMobilePhone", r => Step(r, (app, reply) => { app.Fields["CI_MOBILE"] = Get(r, "CI_MOBILE"); }));
            post.Register("ResendMobilePin", r => Step(r, (app, reply) => SendPin(app)));
            post.Register("VerifyMobilePhone", r => Step(r, VerifyMobilePhone));
            post.Register("AddIdentification", r => Step(r, (app, reply) => { app.Fields["CI_DLNUM"] = Get(r, "CI_DLNUM"); app.Fields["IDENTIFIED"] = "1"; }));
            post.Register("ApproveLoan", r => Step(r, (app, reply) => { app.Status = "waiting_for_esign"; }));
            post.Register("UpdateRepairOrder", r => Step(r, UpdateRepairOrder));
            post.Register("UploadRepairOrder", r => Step(r, (app, reply) => { reply.Set("ronumber", Get(r, "RONUMBER")); }));
            post.Register("ProcessDownPayment", r => Step(r, ProcessDownPayment));
            post.Register("CloseRepairOrder", r => Step(r, CloseRepairOrder));
            post.Register("CancelLease", r => Step(r, (app, reply) => { app.Status = "6"; app.Outcome = Outcome.DeclinedByCustomer; app.Reason = "Lease cancelled"; }));
            post.Register("ResendLink", r => Step(r, (app, reply) => { }));
        }

        #region Decision

        /// <summary>The applicant's yearly income from what was submitted; 0 when none was.</summary>
        internal static decimal YearlyIncome(IDictionary<string, string> f)
        {
            decimal value;
            if (Number(f.Get("YEARLYINCOME"), out value)) return f.Get("APPLICATIONTYPE").ToUpperInvariant() == "GEMY" ? value * 12m : value;
            if (Number(f.Get("MONTHLYINCOME"), out value)) return value * 12m;
            if (Number(f.Get("PAYCHECKAMOUNT"), out value)) return value * 26m;
            return 0m;
        }

        /// <summary>The decision of the rule in the header; limit and reason say why.</summary>
        internal static Outcome Decide(IDictionary<string, string> f, bool full, bool incomeNeeded, out decimal limit, out string reason)
        {
            limit = 0m;
            reason = null;
            if (f.Get("CI_FIRSTNAME").Length == 0 || f.Get("CI_LASTNAME").Length == 0) reason = "Missing applicant name";
            else if (f.Get("RESIDENCE_ADDRESS1").Length == 0 || f.Get("RESIDENCE_ZIP").Length == 0) reason = "Missing address";
            else if (full && Digits(f.Get("CI_SSNUM")).Length != 9) reason = "Missing or invalid SSN";
            if (reason != null) return Outcome.Declined;
            if (!incomeNeeded) return Outcome.Approved;

            decimal income = YearlyIncome(f);
            if (income <= 0m)
            {
                reason = "Insufficient income";
                return Outcome.Declined;
            }
            limit = Math.Min(MaxLimit, Math.Max(MinLimit, Math.Floor(income * 0.15m / 100m) * 100m));
            if (income < ReviewIncome)
            {
                reason = "Application needs review";
                return Outcome.Review;
            }
            return Outcome.Approved;
        }

        #endregion

        #region Applications

        /// <summary>A pre-screen on name and address (GEMY, ALNC), or on income too with offers (FTVA, EZPY quick screen).</summary>
        private PostReply QuickScreen(Dictionary<string, string> r)
        {
            string lender = Get(r, "APPLICATIONTYPE").ToUpperInvariant();
            bool withIncome = lender == "FTVA" || lender == "EZPY" || lender == "GNES";
            Application app = NewApplication(r, lender);
            app.PreScreen = true;
            decimal limit;
            string reason;
            Outcome outcome = Decide(r, false, withIncome, out limit, out reason);
            if (outcome == Outcome.Review)
                outcome = Outcome.Approved;   // a pre-screen is an offer, not a decision
            app.Outcome = outcome;
            app.Limit = limit;
            app.Reason = reason;
            if (outcome != Outcome.Approved)
            {
                app.Status = lender == "EZPY" ? "EZP003" : null;
                return Lines(Decline(Incomplete, reason), app);
            }

            PostReply reply = Lines(PostReply.Accept("QUICKSCREEN", Code()), app);
            if (lender == "FTVA")
            {
                // Three offers: the full limit and two smaller ones, each "limit|terms".
                decimal[] offers = { limit, Math.Max(MinLimit, Math.Floor(limit * 0.75m / 100m) * 100m), Math.Max(MinLimit, Math.Floor(limit * 0.5m / 100m) * 100m) };
                string[] terms = { "12 months deferred interest", "6 months deferred interest", "Standard APR" };
                for (int i = 0; i < offers.Length; i++)
                    reply.Set("offer" + (i + 1), offers[i].ToString("0", Inv) + "|" + terms[i]);
            }
            if (lender == "EZPY")
            {
                app.Status = "EZP002";
                reply.Set("loanstatus", app.Status);
            }
            if (limit > 0)
                reply.Set("creditlimit", limit.ToString("0", Inv));
            reply.Set("preapprovalexpdate", DateTime.Today.AddDays(30).ToString("MM/dd/yyyy", Inv));
            return reply;
        }

        /// <summary>The customer takes a pre-screen offer: the full application on top of the pre-screen.</summary>
        private PostReply QuickScreenAccept(Dictionary<string, string> r)
        {
            Application app = Find(r);
            if (app == null || !app.PreScreen) return Decline(NotFound, "Quick screen not found");
            if (app.Outcome != Outcome.Approved) return Decline(WrongState, "Quick screen was not approved");
            foreach (var f in r)
                if (f.Value.Length > 0 && f.Key != "ACTION" && f.Key != "ORDERKEYID" && f.Key != "HISTORYKEYID") app.Fields[f.Key] = f.Value;
            app.PreScreen = false;

            if (app.Lender == "FTVA")
            {
                int offer;
                string chosen = int.TryParse(Get(r, "OFFERID"), out offer) ? OfferLimit(app, offer) : null;
                if (chosen == null) return Decline(WrongState, "Unknown offer");
                app.Limit = decimal.Parse(chosen, Inv);
                app.CardNumber = CardNumber("6042");
                return Approved(PostReply.Accept("QSACCEPT", Code()), app);
            }
            if (app.Lender == "EZPY")
                return Decided(app, app.Outcome, app.Limit, app.Reason, "QSACCEPT");

            decimal limit;
            string reason;
            Outcome outcome = Decide(app.Fields, true, true, out limit, out reason);
            return Decided(app, outcome, limit, reason, "QSACCEPT");
        }

        private string OfferLimit(Application app, int offer)
        {
            decimal[] offers = { app.Limit, Math.Max(MinLimit, Math.Floor(app.Limit * 0.75m / 100m) * 100m), Math.Max(MinLimit, Math.Floor(app.Limit * 0.5m / 100m) * 100m) };
            return offer >= 1 && offer <= offers.Length ? offers[offer - 1].ToString("0", Inv) : null;
        }

        private PostReply QuickScreenDecline(Dictionary<string, string> r)
        {
            Application app = Find(r);
            if (app == null) return Decline(NotFound, "Quick screen not found");
            app.Outcome = Outcome.DeclinedByCustomer;
            app.Reason = "Offer declined by the customer";
            return Lines(PostReply.Accept("QSDECLINE", Code()), app);
        }

        /// <summary>A card application (GEMY, LORVALIN, GDYR, SERV, DRVE, ALNC), decided at once.</summary>
        private PostReply ApplyForCredit(Dictionary<string, string> r)
        {
            Application app = NewApplication(r, Get(r, "APPLICATIONTYPE").ToUpperInvariant());
            decimal limit;
            string reason;
            Outcome outcome = Decide(r, true, true, out limit, out reason);
            return Decided(app, outcome, limit, reason, "CREDITAPP");
        }

        /// <summary>The decision on an earlier card application.</summary>
        private PostReply CreditDecision(Dictionary<string, string> r)
        {
            Application app = Find(r);
            if (app == null) return Decline(NotFound, "Application not found");
            return Decided(app, app.Outcome, app.Limit, app.Reason, "DECISION");
        }

        /// <summary>The answer to a card application's decision: card number and limit, referral, or decline.</summary>
        private PostReply Decided(Application app, Outcome outcome, decimal limit, string reason, string type)
        {
            app.Outcome = outcome;
            app.Limit = limit;
            app.Reason = reason;
            if (app.ConfirmationNumber == null)
                app.ConfirmationNumber = _random.Next(100000, 999999).ToString(Inv);
            switch (outcome)
            {
                case Outcome.Approved:
                    if (app.CardNumber == null)
                        app.CardNumber = CardNumber(CardPrefix(app.Lender));
                    if (app.Lender == "EZPY")
                    {
                        app.Status = "EZP005";
                        app.ApplicationId = app.ApplicationId ?? "G" + app.OrderId;
                    }
                    return Approved(PostReply.Accept(type, Code()), app);
                case Outcome.Review:
                    PostReply referred = Lines(PostReply.Decline(Incomplete, reason), app);
                    referred.Set("authcode", "REFERRED:" + app.ConfirmationNumber);
                    referred.Set("status", "Referred");
                    referred.Set("pendingapp", "1");
                    return referred;
                default:
                    return Lines(Decline(outcome == Outcome.DeclinedByCustomer ? WrongState : NoIncome, reason), app);
            }
        }

        private PostReply Approved(PostReply reply, Application app)
        {
            Lines(reply, app);
            reply.Set("cardnumber", app.CardNumber);
            reply.Set("accountnumber", app.CardNumber);
            reply.Set("creditlimit", app.Limit.ToString("0", Inv));
            reply.Set("apr", Apr.ToString("0.00", Inv));
            return reply;
        }

        /// <summary>A loan or lease application (ACMA, AMFF, CFSS, EZPY).</summary>
        private PostReply ApplyForLoan(Dictionary<string, string> r)
        {
            string lender = Get(r, "APPLICATIONTYPE").ToUpperInvariant();
            Application app = NewApplication(r, lender);
            decimal limit;
            string reason;
            Outcome outcome = Decide(r, true, lender != "CFSS", out limit, out reason);

            if (lender == "AMFF" && outcome != Outcome.Declined && !TermsConfirmed(Get(r, "APPREQID")))
            {
                outcome = Outcome.Declined;
                reason = "Terms and conditions were not confirmed";
            }
            app.Outcome = outcome;
            app.Limit = limit;
            app.Reason = reason;
            if (lender != "ACMA")
                app.ApplicationId = (lender == "AMFF" ? "A" : lender == "EZPY" ? "G" : "D") + app.OrderId;

            if (lender == "CFSS")
            {
                // QUASADEX checks the applicant first and decides once the phone is verified.
                if (outcome == Outcome.Declined) return Lines(Decline(Incomplete, reason), app);
                app.Status = "waiting_for_phone_verification";
                SendPin(app);
                return Loan(PostReply.Accept("APPLYFORLOAN", Code()), app);
            }
            if (lender == "ACMA")
            {
                app.LeaseNumber = (_nextLease++).ToString(Inv);
                app.Pending = outcome == Outcome.Review;
                app.Status = outcome == Outcome.Approved ? "3" : outcome == Outcome.Review ? "0" : "4";
            }
            else if (lender == "EZPY")
            {
                app.Pending = outcome == Outcome.Review;
                app.Status = outcome == Outcome.Approved ? "EZP005" : outcome == Outcome.Review ? "EZP001" : "EZP035";
                // The lender texts the lease contract to this phone (admin service, Soap.cs).
                lock (_server.LenderApps)
                    _server.LenderApps["EZPY/" + app.ApplicationId] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "mobilephone", Digits(app.Fields.Get("CI_MOBILE")) } };
            }
            else if (lender == "AMFF")
            {
                app.Status = outcome == Outcome.Approved ? "2" : "1";
                // The lender's e-sign and contract steps (admin service) go on this application.
                if (outcome == Outcome.Approved)
                    lock (_server.LenderApps)
                        _server.LenderApps["AMFF/" + app.ApplicationId] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "appreqid", Get(r, "APPREQID") } };
            }
            return Status(app, "APPLYFORLOAN");
        }

        #endregion

        #region Loans

        /// <summary>The application's state now; a pending one is decided here.</summary>
        private PostReply GetApplicationStatus(Dictionary<string, string> r)
        {
            Application app = Find(r);
            if (app == null) return Decline(NotFound, "Application not found");
            if (app.Pending)
            {
                // A review ends in an approval for half the limit.
                app.Pending = false;
                if (app.Outcome == Outcome.Review)
                    app.Limit = Math.Max(MinLimit / 2m, Math.Floor(app.Limit / 2m / 100m) * 100m);
                app.Outcome = Outcome.Approved;
                app.Reason = null;
                app.Status = app.Lender == "ACMA" ? "3" : app.Lender == "EZPY" ? "EZP005" : app.Status;
                if (app.Lender == "CFSS") app.Status = "waiting_for_final_repair_amount";
                MarkApproved(app);
            }
            Advance(app);
            PostReply reply = Status(app, "STATUS");
            if (Get(r, "INVOICEDATA") == "1")
            {
                reply.Set("merchantinvoicetotal", app.Amount > 0 ? app.Amount.ToString("0.00", Inv) : null);
                reply.Set("finalleaseamount", app.Amount > 0 ? (app.Amount * 1.1m).ToString("0.00", Inv) : null);
            }
            return reply;
        }

        /// <summary>Steps the lender or customer took outside the program's requests.</summary>
        private void Advance(Application app)
        {
            Dictionary<string, string> known;
            if (app.Lender == "AMFF" && LenderApp("AMFF/" + app.ApplicationId, out known))
            {
                if (app.Status == "4" && known.ContainsKey("api/confirm-esign")) app.Status = "5";
                if (app.Status == "5" && known.ContainsKey("api/confirm-contract")) app.Status = "6";
            }
            if (app.Lender == "EZPY" && LenderApp("EZPY/" + app.ApplicationId, out known))
            {
                if (app.Status == "EZP100" && known.ContainsKey("esign")) app.Status = "EZP010";
                if (app.Status == "EZP010" && known.ContainsKey("signed")) app.Status = "EZP015";
            }
            // The customer signs the lease from the link sent with the documents; the stand-in
            // takes it as signed at the status request after the one that reported the documents.
            if (app.Lender == "ACMA" && app.Status == "8" && ++app.ChecksSinceDocs >= 1)
                app.Status = "10";
            // The same for the QUASADEX e-sign agreement texted once a loan term was chosen.
            if (app.Lender == "CFSS" && app.Status == "waiting_for_esign" && ++app.ChecksSinceDocs >= 1)
                app.Status = "complete";
        }

        private PostReply SubmitApplication(Application app, PostReply reply)
        {
            if (app.Fields.Get("PHONEVERIFIED") != "1")
                return Decline(WrongState, "The mobile phone is not verified");
            decimal limit;
            string reason;
            app.Outcome = Decide(app.Fields, true, true, out limit, out reason);
            app.Limit = limit;
            app.Reason = reason;
            // The decision comes with the next status request.
            app.Pending = app.Outcome == Outcome.Approved || app.Outcome == Outcome.Review;
            app.Status = app.Pending ? "pending" : QuasadexDeclined;
            reply.Set("pendingappflag", app.Pending ? "1" : "0");
            if (!app.Pending) return Lines(Decline(NoIncome, reason), app);
            return null;
        }

        private const string QuasadexDeclined = "declined";

        private PostReply VerifyMobilePhone(Application app, PostReply reply)
        {
            if (app.Pin == null || Get(app.LastRequest, "PHONEPIN") != app.Pin)
                return Decline(BadPin, "Incorrect verification PIN");
            app.Fields["PHONEVERIFIED"] = "1";
            // At an open loan's checkout nothing else submits the application: the verified phone does.
            if (app.Status == "waiting_for_phone_verification") SubmitApplication(app, reply);
            return null;
        }

        private PostReply UpdateRepairOrder(Application app, PostReply reply)
        {
            if (app.Outcome != Outcome.Approved) return Decline(WrongState, "The application is not approved");
            decimal amount;
            if (!Number(Get(app.LastRequest, "AMOUNT"), out amount) && !Number(Get(app.LastRequest, "FINANCEAMOUNT"), out amount) || amount <= 0)
                return Decline(WrongState, "Invalid repair order amount");
            // Ralnetra and QUASADEX send their amounts in cents.
            if (app.Lender == "ACMA" || app.Lender == "CFSS") amount /= 100m;
            if (app.Lender == "ACMA" && amount > app.Limit) return Decline(WrongState, "The amount exceeds the approved lease amount");
            if (app.Lender == "ACMA" && Get(app.LastRequest, "SAVEINVOICE") != "1")
            {
                // Without saveinvoice Ralnetra only works out the lease for the amount.
                LeaseTerms(reply, amount);
                return null;
            }
            app.Amount = amount;
            app.DownPayment = Math.Max(0m, amount - app.Limit);
            switch (app.Lender)
            {
                case "AMFF": app.Status = app.DownPayment > 0 ? "3" : "4"; break;
                case "EZPY": app.Status = "EZP100"; break;
                case "ACMA": app.Status = "8"; app.ChecksSinceDocs = -1; reply.Set("leasenumber", app.LeaseNumber); LeaseTerms(reply, amount); break;
                case "CFSS": app.Status = "waiting_for_customer_acceptance"; break;
            }
            Schedule(reply, app);
            return null;
        }

        private PostReply ProcessDownPayment(Application app, PostReply reply)
        {
            if (app.Lender != "AMFF" || app.Status != "3") return Decline(WrongState, "No down payment is due");
            string card = Digits(Get(app.LastRequest, "CCNUM"));
            if (!JsonLinkService.Luhn(card)) return Decline(WrongState, "Invalid card number");
            reply.Set("amount", app.DownPayment.ToString("0.00", Inv));
            app.Status = "4";
            return null;
        }

        private PostReply CloseRepairOrder(Application app, PostReply reply)
        {
            Advance(app);
            bool ready = app.Lender == "AMFF" ? app.Status == "6"
                : app.Lender == "EZPY" ? app.Status == "EZP015"
                : app.Lender == "ACMA" ? app.Status == "10"
                : app.Outcome == Outcome.Approved;
            if (!ready) return Decline(WrongState, "The loan is not ready to be closed");
            app.Status = app.Lender == "AMFF" ? "7" : app.Lender == "EZPY" ? "EZP020" : app.Lender == "ACMA" ? "13" : "funded";
            reply.Set("amount", (app.Amount - app.DownPayment).ToString("0.00", Inv));
            return null;
        }

        /// <summary>The loan or lease status lines: accepted while approved, declined otherwise.</summary>
        private PostReply Status(Application app, string type)
        {
            PostReply reply = app.Outcome == Outcome.Approved
                ? PostReply.Accept(type, Code())
                : app.Pending ? PostReply.Decline(Incomplete, "Application pending") : Decline(NoIncome, app.Reason);
            if (app.Pending && app.Lender != "ACMA") reply.Set("pendingappflag", "1");
            return Loan(reply, app);
        }

        private PostReply Loan(PostReply reply, Application app)
        {
            Lines(reply, app);
            reply.Set("applicationid", app.ApplicationId);
            string location;
            if (_server.Merchant.LenderLocations.TryGetValue(app.Lender, out location)) reply.Set("locationid", location);
            reply.Set("creditlimit", app.Limit > 0 ? app.Limit.ToString("0", Inv) : null);
            reply.Set("customermessage", app.Outcome == Outcome.Approved ? null : app.Reason);
            switch (app.Lender)
            {
                case "ACMA":
                    reply.Set("leasenumber", app.LeaseNumber);
                    reply.Set("leasestatus", app.Status);
                    break;
                case "CFSS":
                    reply.Set("statusmessage", app.Status);
                    reply.Set("lender", "QUASADEX");
                    // The terms the customer chooses from: loan id:months:monthly payment:APR.
                    if (app.Status == "waiting_for_customer_acceptance" && app.Amount > 0)
                        reply.Set("loans", string.Join("|", new[] { 12, 24, 36 }.Select(m => "L" + m + ":" + m + ":"
                            + Math.Round((app.Amount - app.DownPayment) * (1m + Apr / 100m * m / 12m) / m, 2).ToString("0.00", Inv) + ":" + Apr.ToString("0.00", Inv))));
                    break;
                default:
                    reply.Set("loanstatus", app.Status);
                    reply.Set("lender", app.Lender == "AMFF" ? "JalnoLio Finance" : "GardaTro Finance");
                    break;
            }
            if (app.Amount > 0) Schedule(reply, app);
            // Until a repair order sets the amount, JalnoLio Finance estimates the schedule of the approval limit.
            else if (app.Lender == "AMFF" && app.Outcome == Outcome.Approved) Installments(reply, app.Limit, out _);
            return reply;
        }

        /// <summary>The loan's terms: financed amount, down payment and a bi-weekly schedule at the APR.</summary>
        private static void Schedule(PostReply reply, Application app)
        {
            decimal financed = app.Amount - app.DownPayment;
            decimal total;
            decimal payment = Installments(reply, financed, out total);
            reply.Set("finalloanamount", financed.ToString("0.00", Inv));
            reply.Set("downpayment", app.DownPayment.ToString("0.00", Inv));
            reply.Set("lastpaymentamount", (total - payment * (Payments - 1)).ToString("0.00", Inv));
            reply.Set("originatorfee", "0.00");
        }

        /// <summary>The bi-weekly payments of the financed amount at the APR; gives the payment and the total paid.</summary>
        private static decimal Installments(PostReply reply, decimal financed, out decimal total)
        {
            total = Math.Round(financed * (1m + Apr / 100m), 2);
            decimal payment = Math.Round(total / Payments, 2);
            reply.Set("paymentfrequency", "Bi-Weekly");
            reply.Set("totalnbrrecurringpayments", Payments.ToString(Inv));
            reply.Set("paymentamount", payment.ToString("0.00", Inv));
            reply.Set("apr", Apr.ToString("0.00", Inv));
            return payment;
        }

        /// <summary>A lease of the amount: the lease cost at the APR, paid as an initial and bi-weekly payments.</summary>
        private static void LeaseTerms(PostReply reply, decimal amount)
        {
            decimal total = Math.Round(amount * (1m + Apr / 100m), 2);
            decimal payment = Math.Round(total / (Payments + 1), 2);
            reply.Set("initialpayment", payment.ToString("0.00", Inv));
            reply.Set("recurringpayment", payment.ToString("0.00", Inv));
            reply.Set("totalnbrrecurringpayments", Payments.ToString(Inv));
            reply.Set("finalleaseamount", total.ToString("0.00", Inv));
            reply.Set("ninetydaybuyout", Math.Round(amount * 1.05m, 2).ToString("0.00", Inv));
            reply.Set("paymentfrequency", "bi-weekly");
        }

        /// <summary>A step on a known application; the action may answer itself (a decline) or add lines.</summary>
        private PostReply Step(Dictionary<string, string> r, Func<Application, PostReply, PostReply> action)
        {
            Application app = Find(r);
            if (app == null) return Decline(NotFound, "Application not found");
            app.LastRequest = r;
            PostReply reply = PostReply.Accept(Get(r, "ACTION").ToUpperInvariant(), Code());
            PostReply own = action(app, reply);
            return own ?? Lines(reply, app);
        }

        private PostReply Step(Dictionary<string, string> r, Action<Application, PostReply> action)
        {
            return Step(r, (app, reply) => { action(app, reply); return null; });
        }

        /// <summary>A new verification PIN, texted to the applicant's mobile phone.</summary>
        private void SendPin(Application app)
        {
            app.Pin = _random.Next(100000, 999999).ToString(Inv);   // the program takes a 6-digit PIN
            _server.SendText(Digits(app.Fields.Get("CI_MOBILE")), "Your verification PIN is " + app.Pin);
        }

        private bool TermsConfirmed(string appReqId)
        {
            Dictionary<string, string> known;
            return appReqId.Length > 0 && LenderApp("AMFF/" + appReqId, out known) && known.ContainsKey("api/confirm-tc");
        }

        private bool LenderApp(string key, out Dictionary<string, string> known)
        {
            lock (_server.LenderApps)
                return _server.LenderApps.TryGetValue(key ?? string.Empty, out known);
        }

        /// <summary>The application's first answer in Posted now says approved (it was pending).</summary>
        private void MarkApproved(Application app)
        {
            foreach (Dictionary<string, string> entry in _server.Posted)
            {
                string id;
                if (entry.TryGetValue("HISTORYID", out id) && id == app.TransactionId)
                {
                    entry.Remove("DECLINED");
                    entry.Remove("PENDINGAPPFLAG");
                    entry["ACCEPTED"] = "APPLYFORLOAN:" + Code();
                    entry["STATUS"] = "Accepted";
                    entry["CREDITLIMIT"] = app.Limit.ToString("0", Inv);
                }
            }
        }

        #endregion

        #region QUASADEX content

        private static readonly string[][] Makes =
        {
            new[] { "1", "Acura", "acura", "ILX", "MDX" }, new[] { "2", "Ford", "ford", "F-150", "Focus", "Escape" },
            new[] { "3", "Honda", "honda", "Accord", "Civic", "CR-V" }, new[] { "4", "Toyota", "toyota", "Camry", "Corolla", "RAV4" }
        };

        /// <summary>GET /api/makes: the makes; /api/makes/{id}/models: that make's models (JSON arrays).</summary>
        public static void VehicleMakes(System.Net.HttpListenerRequest request, string body, System.Net.HttpListenerResponse response)
        {
            string[] parts = request.Url.AbsolutePath.Trim('/').Split('/');
            if (parts.Length == 2)
            {
                GatewayServer.Write(response, 200, "application/json", "[" + string.Join(",", Makes.Select(m =>
                    "{\"id\":" + m[0] + ",\"name\":\"" + m[1] + "\",\"nice_name\":\"" + m[2] + "\"}")) + "]");
                return;
            }
            string[] make = parts.Length == 4 && parts[3] == "models" ? Makes.FirstOrDefault(m => m[0] == parts[2]) : null;
            if (make == null)
            {
                GatewayServer.Write(response, 404, "application/json", "{\"error\":\"Not found\"}");
                return;
            }
            GatewayServer.Write(response, 200, "application/json", "[" + string.Join(",", make.Skip(3).Select((model, i) =>
                "{\"id\":" + (int.Parse(make[0], Inv) * 100 + i + 1) + ",\"name\":\"" + model + "\",\"nice_name\":\"" + model.ToLowerInvariant() + "\"}")) + "]");
        }

        /// <summary>GET /disclosure?state=XX[&amp;format=txt|&amp;html=true]: the state's loan disclosure; an unknown state gets 404.</summary>
        public static void Disclosure(System.Net.HttpListenerRequest request, string body, System.Net.HttpListenerResponse response)
        {
            string state = (request.QueryString["state"] ?? string.Empty).Trim().ToUpperInvariant();
            if (state.Length != 2 || !state.All(char.IsLetter))
            {
                GatewayServer.Write(response, 404, "text/plain", "No disclosure for this state");
                return;
            }
            string text = "Loan disclosure for " + state + ": the lender offers lease-to-own and installment loans for vehicle repairs "
                + "at an annual percentage rate of " + Apr.ToString("0.00", Inv) + "%. Payments are made every two weeks.";
            if (request.QueryString["html"] == "true")
                GatewayServer.Write(response, 200, "text/html", "<html><body><h3>Disclosure (" + state + ")</h3><p>" + text + "</p></body></html>");
            else
                GatewayServer.Write(response, 200, "text/plain", text);
        }

        /// <summary>GET /esign_disclosure?format=txt|html: the e-sign disclosure, as a quoted string.</summary>
        public static void EsignDisclosure(System.Net.HttpListenerRequest request, string body, System.Net.HttpListenerResponse response)
        {
            string text = "I agree to receive the loan documents electronically and to sign them electronically.";
            GatewayServer.Write(response, 200, "application/json", "\"" + (request.QueryString["format"] == "html" ? "<p>" + text + "</p>" : text) + "\"");
        }

        /// <summary>The version of the LORVALIN terms the documents below carry.</summary>
        internal const string LorvalinTermsVersion = "CCA-2.1";

        private static readonly string[] LorvalinTermsText =
        {
            "LORVALIN Credit Card Agreement (" + LorvalinTermsVersion + ")",
            "By signing the application you ask LORVALIN to open a credit card account in your name",
            "and agree to these terms. Purchases carry an annual percentage rate of " + Apr.ToString("0.00", Inv) + "%.",
            "A late payment fee of up to $40 applies. You may pay the balance at any time without penalty.",
            "We obtain a credit report to decide on the application and share it as the privacy notice says."
        };

        /// <summary>
        /// GET /fastload-content/...: the LORVALIN lender's terms. cca_html/version.txt is the terms
        /// version; cca_html/cca_html.html the card agreement page to print, whose page image
        /// (cca_html/cca_page1.png) is of letter proportions with room at its foot for the
        /// verification code the program stamps there; any other .html is a short page of the terms
        /// and any .pdf the same terms as a PDF.
        /// </summary>
        public static void LorvalinTerms(System.Net.HttpListenerRequest request, string body, System.Net.HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            if (path.EndsWith("/version.txt"))
                GatewayServer.Write(response, 200, "text/plain", LorvalinTermsVersion + "\n");
            else if (path.EndsWith(".html"))
                GatewayServer.Write(response, 200, "text/html", "<html><head><title>" + LorvalinTermsText[0] + "</title></head><body><h1>" + LorvalinTermsText[0]
                    + "</h1><p>" + string.Join(" ", LorvalinTermsText.Skip(1)) + "</p>" + (path.EndsWith("/cca_html.html") ? "<img src=\"cca_page1.png\" alt=\"Page 1\">" : "") + "</body></html>");
            else if (path.EndsWith(".pdf"))
                GatewayServer.Write(response, 200, "application/pdf", Convert.FromBase64String(SoapBackOffice.Pdf(LorvalinTermsText)));
            else if (path.EndsWith("/cca_page1.png"))
                GatewayServer.Write(response, 200, "image/png", LorvalinTermsPage());
            else
                GatewayServer.Write(response, 404, "text/plain", "No such document");
        }

        private static byte[] LorvalinTermsPage()
        {
            using (var page = new System.Drawing.Bitmap(1100, 1423))
            using (var g = System.Drawing.Graphics.FromImage(page))
            using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11))
            using (var png = new System.IO.MemoryStream())
            {
                g.Clear(System.Drawing.Color.White);
                for (int i = 0; i < LorvalinTermsText.Length; i++)
                    g.DrawString(LorvalinTermsText[i], font, System.Drawing.Brushes.Black, 80, 100 + i * 40);
                page.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        #endregion

        #region Helpers

        private Application NewApplication(Dictionary<string, string> r, string lender)
        {
            var app = new Application
            {
                Lender = lender,
                OrderId = (_nextOrder++).ToString(Inv),
                TransactionId = (_nextTransaction++).ToString(Inv),
                LastRequest = r
            };
            foreach (var f in r)
                if (f.Value.Length > 0 && f.Key != "ACTION") app.Fields[f.Key] = f.Value;
            _byOrder[app.OrderId] = app;
            return app;
        }

        /// <summary>The application the request names by ORDERKEYID (and HISTORYKEYID when given).</summary>
        private Application Find(Dictionary<string, string> r)
        {
            Application app;
            if (!_byOrder.TryGetValue(Digits(Get(r, "ORDERKEYID")), out app)) return null;
            string transaction = Digits(Get(r, "HISTORYKEYID"));
            return transaction.Length == 0 || transaction == app.TransactionId ? app : null;
        }

        /// <summary>The application's ids (and confirmation number) on an answer.</summary>
        private static PostReply Lines(PostReply reply, Application app)
        {
            reply.Set("orderid", app.OrderId);
            reply.Set("historyid", app.TransactionId);
            reply.Set("refcode", app.TransactionId);
            reply.Set("confirmationnumber", app.ConfirmationNumber);
            return reply;
        }

        private static PostReply Decline(int code, string reason)
        {
            PostReply reply = PostReply.Decline(code, reason ?? "Declined");
            reply.Set("customermessage", reason);
            return reply;
        }

        private static string CardPrefix(string lender)
        {
            switch (lender)
            {
                case "GEMY": return "6019";
                case "LORVALIN": return "6044";
                case "GDYR": case "SERV": return "6035";
                case "DRVE": return "6032";
                case "ALNC": return "6046";
                default: return "6040";
            }
        }

        /// <summary>A 16-digit Luhn-valid account number with the prefix.</summary>
        private string CardNumber(string prefix)
        {
            var digits = new System.Text.StringBuilder(prefix);
            while (digits.Length < 15) digits.Append((char)('0' + _random.Next(10)));
            for (int check = 0; check < 10; check++)
                if (JsonLinkService.Luhn(digits.ToString() + check)) return digits.ToString() + check;
            return digits.ToString() + "0";
        }

        private string Code() => _random.Next(100000, 999999).ToString(Inv);

        private static string Get(Dictionary<string, string> r, string key) => r.Get(key);

        private static string Digits(string text) => JsonLinkService.Digits(text);

        private static bool Number(string text, out decimal value)
        {
            return decimal.TryParse((text ?? string.Empty).Replace("$", "").Replace(",", ""), NumberStyles.Number, Inv, out value) && value != 0m;
        }

        #endregion
    }

    internal static class CreditAppFieldExtensions
    {
        /// <summary>The trimmed value of a field (keys are upper case); empty when absent.</summary>
        public static string Get(this IDictionary<string, string> fields, string key)
        {
            string value;
            return fields != null && fields.TryGetValue(key, out value) && value != null ? value.Trim() : string.Empty;
        }
    }
}
