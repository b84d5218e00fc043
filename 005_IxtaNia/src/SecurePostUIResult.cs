using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using IxtaNia.Mobile;
using IxtaNia.Mobile.Loyalty;

namespace IxtaNia
{
    /// <summary>
    /// The outcome of one dialog as the rest of the library sees it: Init copies a gateway answer
    /// (SecurePostResult) into it, the dialogs fill in what the answer left out, and it is handed
    /// back to the host as the legacy result text (ToString) or as the JSON reply
    /// (DraviLioResponse.SetJsonResult). These members are internal, so the COM fields in
    /// PublicInterop.cs stay the only public surface.
    ///
    /// Besides the SecurePostResult members, Init reads these answer keys: APPROVALCODE,
    /// PROCESSORAUTHCODE, TRANSACTIONTYPE, TRANSACTIONRESULT, DECLINECODE, DECLINEMESSAGE,
    /// AVSRESULT, CVV2RESULT, TERMID, MERCHANTID, BATCHNUMBER, ENTRYMETHOD, TIMESTAMP,
    /// ACCOUNTNUMBER, LAST4DIGITS, PAYTYPE, ACCTNAME/CCNAME, USERPROFILEID, EXPIRATION,
    /// ROUTINGNUMBER, CHECKNUMBER, MERCHANTORDERNUMBER, CASHBACK, TAXAMOUNT, BALANCE, CASHBALANCE,
    /// FOODBALANCE, OPENTOBUY, CITY, STATE, PHONE/CI_PHONE, EMAIL/CI_EMAIL, VEHICLEID,
    /// ODOMETERREADING, PURCHASEDEVSEQUENCENUMBER, PROMOCODE, PAYMENTAMOUNT,
    /// TOTALNBRRECURRINGPAYMENTS, MEMBERID, POINTSBALANCE, POINTSEARNED, POINTSREDEEMED,
    /// PENDINGPOINTS, DOLLARBALANCE, REDEMPTIONTYPE, LOYALTYINFO, SERVICEPRODUCT and the
    /// EmvResultTags.
    /// </summary>
    public partial class SecurePostUIResult
    {
        /// <summary>
        /// The EMV answer keys printed on receipts, in receipt order.
        /// </summary>
        internal static readonly string[] EmvResultTags = { "APPLABEL", "AID", "TVR", "IAD", "TSI", "ARC", "CVM" };

        /// <summary>
        /// Every key/value of the last gateway answer (keys in any case).
        /// </summary>
        private Dictionary<string, string> _answer = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The credit application outcome reported along with the transaction, when asked for.
        /// </summary>
        private SecurePostResult _creditAppResult;

        internal string m_sTimestamp = string.Empty;

        public SecurePostUIResult()
            : this(TransactionTypes.Sale)
        {
        }

        internal SecurePostUIResult(TransactionTypes transactionType)
        {
            TransactionType = transactionType;
            PaymentType = PaymentTypes.CreditCard;
            Reset();
        }

        /// <summary>
        /// A result that failed before it reached the gateway, e.g. an EMV card error, for the
        /// amount that was asked.
        /// </summary>
        internal SecurePostUIResult(TransactionTypes transactionType, decimal amount, string error)
            : this(transactionType)
        {
            SetError(error);
            Amount = amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        #region Outcome

        internal TransactionTypes TransactionType { get; set; }
        internal PaymentTypes PaymentType { get; set; }

        /// <summary>
        /// The RESULT the host gets: SUCCESS, DECLINED, ERROR, or NONE when no transaction was made.
        /// </summary>
        internal string Result { get; set; }

        internal bool Accepted { get; private set; }
        internal bool Declined { get; private set; }
        internal bool Error { get; private set; }
        internal bool Duplicate { get; private set; }
        internal bool DuplicateAccepted { get; set; }
        internal bool Partial { get; private set; }

        /// <summary>The gateway's auth code, e.g. "DECLINED:1000500001:Card expired:".</summary>
        internal string AuthCode { get; set; }
        internal string ApprovalCode { get; set; }
        internal string ProcessorAuthCode { get; set; }
        internal string ProcessorTransactionType { get; set; }
        internal string TransactionResult { get; set; }
        internal string Detail { get; set; }
        internal string CustomerMessage { get; set; }
        internal string DeclineCode { get; set; }
        internal string DeclineMessage { get; set; }
        internal string AvsResult { get; set; }
        internal string Cvv2Result { get; set; }
        internal string VAC { get; set; }

        internal string Timestamp
        {
            get { return m_sTimestamp; }
            set { m_sTimestamp = value ?? string.Empty; }
        }

        #endregion

        #region Transaction

        internal string TransactionID { get; set; }
        internal string OrderID { get; set; }
        internal string RefCode { get; set; }
        internal string MerchantOrderNumber { get; set; }
        internal string TermID { get; set; }
        internal string MerchantID { get; set; }
        internal string BatchNumber { get; set; }
        internal string EntryMethod { get; set; }
        internal string Amount { get; set; }
        internal string Cashback { get; set; }
        internal decimal TaxAmount { get; set; }
        internal decimal OptCashDiscount { get; set; }
        internal decimal VantivServiceFee { get; set; }
        internal string Balance { get; set; }
        internal string CashBalance { get; set; }
        internal string FoodBalance { get; set; }
        internal string OpenToBuy { get; set; }
        internal string CreditLimit { get; set; }
        internal string Terms { get; set; }
        internal string PromoCode { get; set; }
        internal string SigBmpFilename { get; set; }
        internal string SigGardaTroFilename { get; set; }

        #endregion

        #region Account

        internal string AccountHolder { get; set; }
        internal string AccountNumber { get; set; }
        internal string AccountType { get; set; }
        internal string Token { get; set; }
        internal string Expiration { get; set; }
        internal string RoutingNumber { get; set; }
        internal string CheckNumber { get; set; }

        /// <summary>
        /// LAST4DIGITS from the answer, else the last four characters of AccountNumber.
        /// </summary>
        internal string AccountNumberLast4
        {
            get
            {
                string last4 = this["LAST4DIGITS"];
                if (string.IsNullOrEmpty(last4) && !string.IsNullOrEmpty(AccountNumber))
                    last4 = AccountNumber.Length > 4 ? AccountNumber.Substring(AccountNumber.Length - 4) : AccountNumber;
                return last4 ?? string.Empty;
            }
        }

        internal string Address1 { get; set; }
        internal string Address2 { get; set; }
        internal string City { get; set; }
        internal string State { get; set; }
        internal string ZipCode { get; set; }
        internal string Phone { get; set; }
        internal string Email { get; set; }

        #endregion

        #region Fleet card

        internal string VehicleID { get; set; }
        internal string OdometerReading { get; set; }
        internal string PurchaseDevSequenceNumber { get; set; }

        #endregion

        #region Credit application and lease

        internal string LeaseNumber { get; set; }
        internal string RalnetraStatus { get; set; }
        internal string FinalLoanAmount { get; set; }
        internal string PaymentAmount { get; set; }
        internal string PaymentFrequency { get; set; }
        internal string TotalNumberRecurringPayments { get; set; }
        internal string FloridaStampTax { get; set; }
        internal bool FloridaStampTaxRequired { get; set; }

        #endregion

        #region Loyalty

        internal string LoyaltyNumber { get; set; }
        internal string LoyaltyInfo { get; set; }
        internal string RedemptionType { get; set; }
        internal ServiceProduct ServiceProduct { get; set; }
        internal decimal PointsBalanceValue { get; set; }
        internal decimal PointsEarnedValue { get; set; }
        internal decimal PointsRedeemedValue { get; set; }
        internal decimal PendingPointsValue { get; set; }
        internal decimal DollarBalanceValue { get; set; }

        internal string PointsBalance { get { return PointsBalanceValue.ToString("#,##0"); } }
        internal string PointsEarned { get { return PointsEarnedValue.ToString("#,##0"); } }
        internal string PointsRedeemed { get { return PointsRedeemedValue.ToString("#,##0"); } }
        internal string PendingPoints { get { return PendingPointsValue.ToString("#,##0"); } }

        #endregion

        #region Text to Pay / Text to Authorize

        internal string LinkCode { get; set; }
        internal string PayLinkStatus { get; set; }
        internal string AuthorizeLinkStatus { get; set; }
        internal string Keyword { get; set; }
        internal string Shortcode { get; set; }

        #endregion

        /// <summary>
        /// A key of the last gateway answer (any case); empty when the answer did not carry it.
        /// </summary>
        internal string this[string key]
        {
            get
            {
                string value;
                return key != null && _answer.TryGetValue(key, out value) && value != null ? value : string.Empty;
            }
        }

        /// <summary>
        /// One-argument form of Masked, for values that are not an expiry month.
        /// </summary>
        public static string Masked(string PCIParameter)
        {
            return Masked(PCIParameter, false);
        }

        #region Setting the outcome

        /// <summary>
        /// Back to "no transaction made" (RESULT=NONE). The transaction and payment types and the
        /// COM fields are kept.
        /// </summary>
        internal void Reset()
        {
            _answer = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            _creditAppResult = null;

            Result = "NONE";
            Accepted = false;
            Declined = false;
            Error = false;
            Duplicate = false;
            DuplicateAccepted = false;
            Partial = false;

            AuthCode = ApprovalCode = ProcessorAuthCode = ProcessorTransactionType = TransactionResult = string.Empty;
            Detail = CustomerMessage = DeclineCode = DeclineMessage = AvsResult = Cvv2Result = VAC = string.Empty;
            m_sTimestamp = string.Empty;

            TransactionID = OrderID = RefCode = MerchantOrderNumber = TermID = MerchantID = BatchNumber = EntryMethod = string.Empty;
            Amount = Cashback = Balance = CashBalance = FoodBalance = OpenToBuy = CreditLimit = Terms = PromoCode = string.Empty;
            SigBmpFilename = SigGardaTroFilename = string.Empty;
            TaxAmount = OptCashDiscount = VantivServiceFee = 0m;

            AccountHolder = AccountNumber = AccountType = Token = Expiration = RoutingNumber = CheckNumber = string.Empty;
            Address1 = Address2 = City = State = ZipCode = Phone = Email = string.Empty;
            VehicleID = OdometerReading = PurchaseDevSequenceNumber = string.Empty;

            LeaseNumber = RalnetraStatus = FinalLoanAmount = PaymentAmount = PaymentFrequency = TotalNumberRecurringPayments = FloridaStampTax = string.Empty;
            FloridaStampTaxRequired = false;

            LoyaltyNumber = LoyaltyInfo = RedemptionType = string.Empty;
            ServiceProduct = null;
            PointsBalanceValue = PointsEarnedValue = PointsRedeemedValue = PendingPointsValue = DollarBalanceValue = 0m;

            LinkCode = PayLinkStatus = AuthorizeLinkStatus = Keyword = Shortcode = string.Empty;
        }

        /// <summary>
        /// Replaces the outcome with a gateway answer: an ACCEPTED answer gives RESULT=SUCCESS,
        /// anything else RESULT=DECLINED. What the dialog filled in earlier is dropped; a null
        /// answer counts as an empty one.
        /// </summary>
        internal void Init(SecurePostResult result)
        {
            Reset();
            if (result == null)
                result = new SecurePostResult();
            foreach (KeyValuePair<string, string> pair in result)
                _answer[pair.Key] = pair.Value;

            Accepted = result.Accepted;
            Declined = !Accepted;
            Result = Accepted ? "SUCCESS" : "DECLINED";
            Duplicate = result.Duplicate;
            Partial = result.Partial;

            AuthCode = result.AuthCode ?? string.Empty;
            ApprovalCode = FirstOf("APPROVALCODE");
            if (Accepted && string.IsNullOrEmpty(ApprovalCode))
                ApprovalCode = AuthCode;
            ProcessorAuthCode = FirstOf("PROCESSORAUTHCODE");
            if (string.IsNullOrEmpty(ProcessorAuthCode))
                ProcessorAuthCode = Accepted ? ApprovalCode : AuthCode;
            ProcessorTransactionType = FirstOf("TRANSACTIONTYPE");
            TransactionResult = FirstOf("TRANSACTIONRESULT");
            if (string.IsNullOrEmpty(TransactionResult))
                TransactionResult = Accepted ? "APPROVED" : "DECLINED";
            CustomerMessage = result.CustomerMessage ?? string.Empty;
            Detail = result.MessageOrReason ?? string.Empty;
            DeclineCode = FirstOf("DECLINECODE");
            DeclineMessage = FirstOf("DECLINEMESSAGE");
            if (Declined)
            {
                // "DECLINED:1000500001:Card expired:" carries the code after the first colon.
                string[] parts = AuthCode.Split(':');
                if (string.IsNullOrEmpty(DeclineCode) && parts.Length > 1)
                    DeclineCode = parts[1].Trim();
                if (string.IsNullOrEmpty(DeclineMessage))
                    DeclineMessage = result.DeclineReason ?? string.Empty;
            }
            AvsResult = FirstOf("AVSRESULT");
            Cvv2Result = FirstOf("CVV2RESULT");
            Timestamp = FirstOf("TIMESTAMP");
            if (string.IsNullOrEmpty(Timestamp))
                Timestamp = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

            TransactionID = result.TransactionID ?? string.Empty;
            OrderID = result.OrderID ?? string.Empty;
            RefCode = result.RefCode ?? string.Empty;
            Amount = result.Amount ?? string.Empty;
            Terms = result.Terms ?? string.Empty;
            CreditLimit = result.CreditLimit ?? string.Empty;
            MerchantOrderNumber = FirstOf("MERCHANTORDERNUMBER");
            TermID = FirstOf("TERMID");
            MerchantID = FirstOf("MERCHANTID");
            BatchNumber = FirstOf("BATCHNUMBER");
            EntryMethod = FirstOf("ENTRYMETHOD");
            Cashback = FirstOf("CASHBACK");
            TaxAmount = AsDecimal("TAXAMOUNT");
            Balance = FirstOf("BALANCE");
            CashBalance = FirstOf("CASHBALANCE");
            FoodBalance = FirstOf("FOODBALANCE");
            OpenToBuy = FirstOf("OPENTOBUY");
            PromoCode = FirstOf("PROMOCODE");

            AccountHolder = FirstOf("ACCTNAME", "CCNAME");
            AccountNumber = FirstOf("ACCOUNTNUMBER");
            AccountType = FirstOf("PAYTYPE");
            Token = FirstOf("USERPROFILEID");
            Expiration = FirstOf("EXPIRATION");
            RoutingNumber = FirstOf("ROUTINGNUMBER");
            CheckNumber = FirstOf("CHECKNUMBER");
            Address1 = result.Address1 ?? string.Empty;
            Address2 = result.Address2 ?? string.Empty;
            City = FirstOf("CITY");
            State = FirstOf("STATE");
            ZipCode = result.Zip ?? string.Empty;
            Phone = FirstOf("PHONE", "CI_PHONE");
            Email = FirstOf("EMAIL", "CI_EMAIL");
            // A bank routing number marks a check (ACH) answer; a debit card type a debit answer.
            if (!string.IsNullOrEmpty(RoutingNumber))
                PaymentType = PaymentTypes.ACH;
            else if (AccountType == "Debit")
                PaymentType = PaymentTypes.DebitCard;

            VehicleID = FirstOf("VEHICLEID");
            OdometerReading = FirstOf("ODOMETERREADING");
            PurchaseDevSequenceNumber = FirstOf("PURCHASEDEVSEQUENCENUMBER");

            LeaseNumber = result.LeaseNumber ?? string.Empty;
            RalnetraStatus = result.RalnetraStatus ?? string.Empty;
            FinalLoanAmount = result.FinalLoanAmount ?? string.Empty;
            PaymentAmount = FirstOf("PAYMENTAMOUNT");
            PaymentFrequency = result.PaymentFrequency ?? string.Empty;
            TotalNumberRecurringPayments = FirstOf("TOTALNBRRECURRINGPAYMENTS");
            FloridaStampTax = result.EstimatedFloridaStampTax ?? string.Empty;
            FloridaStampTaxRequired = result.FloridaStampTaxRequired;

            LoyaltyNumber = FirstOf("MEMBERID");
            LoyaltyInfo = FirstOf("LOYALTYINFO");
            RedemptionType = FirstOf("REDEMPTIONTYPE");
            string serviceProduct = FirstOf("SERVICEPRODUCT");
            ServiceProduct = string.IsNullOrEmpty(serviceProduct) ? null : new ServiceProduct(serviceProduct);
            PointsBalanceValue = AsDecimal("POINTSBALANCE");
            PointsEarnedValue = AsDecimal("POINTSEARNED");
            PointsRedeemedValue = AsDecimal("POINTSREDEEMED");
            PendingPointsValue = AsDecimal("PENDINGPOINTS");
            DollarBalanceValue = AsDecimal("DOLLARBALANCE");
        }

        /// <summary>
        /// The outcome of a Text to Pay (payLink) or Text to Authorize link action: any action
        /// performed is a success, no action with a message from the service an error, and no
        /// action at all leaves RESULT=NONE.
        /// </summary>
        internal void Init(InvoiceActions action, bool payLink, Invoice invoice, string isvMessage)
        {
            Reset();
            if (action == InvoiceActions.NONE)
            {
                if (!string.IsNullOrEmpty(isvMessage))
                    SetError(isvMessage);
                return;
            }

            Accepted = true;
            Result = "SUCCESS";
            Detail = !string.IsNullOrEmpty(isvMessage) ? isvMessage : action.ToString();
            Timestamp = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            if (payLink)
                ProcessorTransactionType = "PAYLINK";
            if (invoice == null)
                return;

            LinkCode = invoice.linkCode ?? string.Empty;
            if (payLink)
                PayLinkStatus = invoice.InvoiceLabel;
            else
                AuthorizeLinkStatus = invoice.AuthorizationLabel;
            Keyword = invoice.keyword ?? string.Empty;
            Shortcode = invoice.shortcode ?? string.Empty;
            TransactionID = invoice.historyId ?? string.Empty;
            OrderID = invoice.orderKeyId ?? string.Empty;
            AuthCode = invoice.authCode ?? string.Empty;
            ProcessorAuthCode = AuthCode;
            MerchantOrderNumber = invoice.merchantOrderNumber ?? string.Empty;
            Amount = invoice.amount ?? string.Empty;
            TaxAmount = ParseDecimal(invoice.taxAmount);
            OptCashDiscount = ParseDecimal(invoice.optCashDiscount);
            VantivServiceFee = ParseDecimal(invoice.surchargeFee);
            AccountHolder = invoice.name ?? string.Empty;
            AccountNumber = invoice.last4Digits ?? string.Empty;
            AccountType = invoice.cardDescription ?? string.Empty;
            Phone = invoice.phone ?? string.Empty;
            Email = invoice.email ?? string.Empty;
            Address1 = invoice.address1 ?? string.Empty;
            Address2 = invoice.address2 ?? string.Empty;
            City = invoice.city ?? string.Empty;
            State = invoice.state ?? string.Empty;
            ZipCode = invoice.zip ?? string.Empty;
        }

        /// <summary>
        /// The transaction could not be made or its answer not read: RESULT=ERROR with the reason
        /// as DETAIL.
        /// </summary>
        internal void SetError(string error)
        {
            Accepted = false;
            Declined = false;
            Error = true;
            Result = "ERROR";
            Detail = error ?? string.Empty;
            Timestamp = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Fills the address and contact fields the answer left empty from the billing details
        /// that were sent.
        /// </summary>
        internal void SetAddress(SecurePost sp)
        {
            if (sp == null)
                return;
            if (string.IsNullOrEmpty(Address1)) Address1 = sp.BillAddr1 ?? string.Empty;
            if (string.IsNullOrEmpty(Address2)) Address2 = sp.BillAddr2 ?? string.Empty;
            if (string.IsNullOrEmpty(City)) City = sp.BillCity ?? string.Empty;
            if (string.IsNullOrEmpty(State)) State = sp.BillState ?? string.Empty;
            if (string.IsNullOrEmpty(ZipCode)) ZipCode = sp.BillZip ?? string.Empty;
            if (string.IsNullOrEmpty(Phone)) Phone = sp.Phone ?? string.Empty;
            if (string.IsNullOrEmpty(Email)) Email = sp.Email ?? string.Empty;
        }

        /// <summary>
        /// Reports a credit application's outcome with the transaction: its terms and credit
        /// limit where the transaction has none, and its confirmation number in the result text.
        /// </summary>
        internal void SetCreditAppResult(SecurePostResult creditAppResult)
        {
            _creditAppResult = creditAppResult;
            if (creditAppResult == null)
                return;
            if (string.IsNullOrEmpty(Terms)) Terms = creditAppResult.Terms ?? string.Empty;
            if (string.IsNullOrEmpty(CreditLimit)) CreditLimit = creditAppResult.CreditLimit ?? string.Empty;
        }

        /// <summary>
        /// Writes the outcome to the trace log under the caller's name. Only the last four digits
        /// of the account are in the text.
        /// </summary>
        internal void LogResult(string caller)
        {
            Logger.Log(caller + ": " + ToString().Replace("\r\n", "; "));
        }

        #endregion

        #region Result text

        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// The legacy result text, "KEY=value" lines: RESULT and DETAIL always, then
        /// TRANSACTIONTYPE=ACCOUNTPAYMENT for an account payment (its other lines are a lookup's),
        /// then the fields that have a value. With raw, every other key of the gateway answer
        /// follows as sent.
        /// </summary>
        internal string ToString(bool raw)
        {
            StringBuilder sb = new StringBuilder();
            HashSet<string> written = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            Line(sb, written, "RESULT", Result, true);
            Line(sb, written, "DETAIL", Detail, true);
            if (TransactionType == TransactionTypes.AccountPayment)
                Line(sb, written, "TRANSACTIONTYPE", "ACCOUNTPAYMENT");
            // A duplicate is marked in the approval code, where readers of the text look for it.
            string approval = AuthCode;
            if (Duplicate && !approval.Contains(":DUPLICATE"))
                approval += ":DUPLICATE";
            Line(sb, written, "APPROVALCODE", approval);
            Line(sb, written, "ACCOUNT", AccountNumberLast4);
            Line(sb, written, "TRANSACTIONID", TransactionID);
            Line(sb, written, "ORDERID", OrderID);
            Line(sb, written, "REFCODE", RefCode);
            Line(sb, written, "AMOUNT", Amount);
            if (Partial)
                Line(sb, written, "PARTIAL_APPROVAL", "1");
            if (_creditAppResult != null)
                Line(sb, written, "CONFIRMATIONNUMBER", _creditAppResult.ConfirmationNumber);
            Line(sb, written, "CREDITLIMIT", CreditLimit);
            Line(sb, written, "NAME", AccountHolder);
            Line(sb, written, "ADDRESS1", Address1);
            Line(sb, written, "ADDRESS2", Address2);
            Line(sb, written, "CITY", City);
            Line(sb, written, "STATE", State);
            Line(sb, written, "ZIPCODE", ZipCode);
            Line(sb, written, "PHONE", Phone);
            Line(sb, written, "EMAIL", Email);
            Line(sb, written, "ACCOUNTTYPE", AccountType);
            Line(sb, written, "TOKEN", Token);
            Line(sb, written, "LAST4DIGITS", !string.IsNullOrEmpty(Token) ? AccountNumberLast4 : null);
            Line(sb, written, "EXPIRATION", Expiration);
            Line(sb, written, "TERMID", TermID);
            Line(sb, written, "MERCHANTID", MerchantID);
            Line(sb, written, "BALANCE", Balance);
            Line(sb, written, "TERMS", Terms);
            Line(sb, written, "ODOMETERREADING", OdometerReading);
            Line(sb, written, "VEHICLEID", VehicleID);
            Line(sb, written, "PURCHASEDEVSEQUENCENUMBER", PurchaseDevSequenceNumber);
            Line(sb, written, "ENTRYMETHOD", EntryMethod);

            if (raw)
            {
                foreach (KeyValuePair<string, string> pair in _answer)
                    Line(sb, written, pair.Key.ToUpperInvariant(), pair.Value);
            }
            return sb.ToString();
        }

        private static void Line(StringBuilder sb, HashSet<string> written, string key, string value, bool always = false)
        {
            if ((!always && string.IsNullOrEmpty(value)) || !written.Add(key))
                return;
            sb.Append(key).Append('=').Append(value ?? string.Empty).Append("\r\n");
        }

        #endregion

        #region Helpers

        private string FirstOf(params string[] keys)
        {
            foreach (string key in keys)
            {
                string value = this[key];
                if (!string.IsNullOrEmpty(value))
                    return value;
            }
            return string.Empty;
        }

        private decimal AsDecimal(string key)
        {
            return ParseDecimal(this[key]);
        }

        private static decimal ParseDecimal(string text)
        {
            decimal value;
            return decimal.TryParse((text ?? string.Empty).Replace("$", "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }

        #endregion
    }
}
