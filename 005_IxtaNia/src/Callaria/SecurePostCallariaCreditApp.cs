/*
 * Fills a credit application for the Callaria cards and posts it. Each property reads and writes a
 * key of the base's indexer store, shortening, normalizing or passing through SetDecimalField on
 * the way in. Parse fills the same properties from a parameter string, and ToSecondaryAppParams
 * writes them back out. ProcessCallariaCreditApplication then sends every key held in _properties
 * with the cc_applyforcredit post, so whatever is stored, including keys set through base
 * properties, goes out.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IxtaNia.Callaria
{
    /// <summary>
    /// Credit application for the Callaria private-label cards (Brimera/Goodyear GDYR, Service
    /// Central SERV, Drive Card DRVE). Each property maps to a key of the base's property store,
    /// and every stored key is posted with cc_applyforcredit under the brand's application type.
    /// </summary>
    internal class SecurePostCallariaCreditApp : SecurePostCreditApp
    {
        /// <summary>
        /// Takes account, sub id, PIN and URL from QuataTra.Parameters; the other constructor takes
        /// them as arguments.
        /// </summary>
        public SecurePostCallariaCreditApp()
            : base(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL) { }

        public SecurePostCallariaCreditApp(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url) { }

        #region Properties

        public string MiddleName
        {
            get => this["ci_middlename"];
            // Passes 1 to Validation.EnforceLength, where SalesRep passes 8.
            set => this["ci_middlename"] = Validation.EnforceLength(value, 1);
        }

        public string YearlyIncome
        {
            get => this["yearlyincome"];
            set => SetDecimalField("yearlyincome", value, false);
        }

        public string OtherIncomeAmount
        {
            get => this["otherincomeamount"];
            set => SetDecimalField("otherincomeamount", value, false);
        }

        /// <summary>D = driver licence, anything else is stored as O (other photo id).</summary>
        public string PhotoIDType
        {
            get => this["photoidtype"];
            set
            {
                // When RemoveEmptyProperty returns true nothing is stored here. Otherwise only an
                // exact "D" stays D: "d" or "P" both become O.
                if (!RemoveEmptyProperty("photoidtype", value))
                    this["photoidtype"] = value == "D" ? "D" : "O";
            }
        }

        /// <summary>R = rent, O = own, X = other; any other first letter is stored as O.</summary>
        public string RentOrOwn
        {
            get => this["rentorownind"];
            set
            {
                // value[0] is read only after RemoveEmptyProperty returned false. The test is
                // case-sensitive on the first letter: "Rent" stores R, "own" stores O because
                // lowercase o is not in "ORX", and "Y" stores O.
                if (!RemoveEmptyProperty("rentorownind", value))
                    this["rentorownind"] = ("ORX".IndexOf(value[0]) == -1) ? "O" : value.Substring(0, 1);
            }
        }

        public string MonthlyHousingCost
        {
            get => this["monthlyhousingcost"];
            set => SetDecimalField("monthlyhousingcost", value, false);
        }

        /// <summary>The requested credit (estimated purchase).</summary>
        public string Amount
        {
            get => this["amount"];
            // Passes true where the income and housing fields pass false to SetDecimalField.
            set => SetDecimalField("amount", value, true);
        }

        // alias for custom6
        public string SalesRep
        {
            get => this["custom6"];
            // Stored under custom6, so SalesRep and custom6 are one value.
            set => this["custom6"] = Validation.EnforceLength(value, 8);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keys match exactly and case-sensitively; unknown keys are ignored.
        /// </summary>
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(string initParams)
        {
            GenericParameters paramList = new GenericParameters(initParams);

            foreach (string key in paramList.Keys)
            {
                string val = paramList[key];

                // Aliases share a property, so when both address and address1 appear, whichever
                // comes later in paramList's key order wins.
                switch (key)
                {
                    case "firstname": FirstName = val; break;
                    case "middleinitial":
                    case "middlename": MiddleName = val; break;
                    case "lastname": LastName = val; break;
                    case "address":
                    case "address1": Address1 = val; break;
                    case "address2": Address2 = val; break;
                    case "city": City = val; break;
                    case "state": State = val; break;
                    case "zip": Zip = val; break;
                    case "homephone":
                    case "phone": Phone = val; break;
                    case "workphone":
                    case "companyphone":
                    case "businessphone": CompanyPhone = val; break;
                    case "email": Email = val; break;
                    case "ssn": SSNum = val; break;
                    // DOB is a date, so the text goes through AsDateTime first.
                    case "dob": DOB = AsDateTime(val); break;
                    case "dlnum": DLNum = val; break;
                    case "dlstate": DLNumState = val; break;
                    case "photoidtype": PhotoIDType = val; break;
                    case "yearlyincome":
                    case "income": YearlyIncome = val; break;
                    // Turned into a yearly figure: 2500.55 × 12 = 30006.60, which the "0" format
                    // writes as 30007. An unparsable value is skipped and leaves YearlyIncome as
                    // it was.
                    case "monthlyincome":
                        decimal monthly;
                        if (decimal.TryParse(val, out monthly))
                            YearlyIncome = (monthly * 12).ToString("0");
                        break;
                    case "otherincome":
                    case "otherincomeamount": OtherIncomeAmount = val; break;
                    case "rentorown": RentOrOwn = val; break;
                    case "monthlyhousingcost": MonthlyHousingCost = val; break;
                    case "amount":
                    case "requestedcreditlimit": Amount = val; break;
                    case "associateid":
                    case "salesrep": SalesRep = val; break;
                    // SignX becomes true whatever the value is.
                    case "signx": SignX = true; break;
                    // tokenize can only turn Tokenize on, since it ORs; tokenizecreditapp sets it
                    // outright, so it can also turn it off.
                    case "tokenize": Tokenize |= AsBool(val); break;
                    case "tokenizecreditapp": Tokenize = AsBool(val); break;
                }
            }
        }

        private void AppendSecondaryAppParam(StringBuilder result, string key, string value)
        {
            // A null or empty value adds nothing, not even its key.
            if (!string.IsNullOrEmpty(value))
                result.Append(key).Append(value);
        }

        /// <summary>
        /// The applicant as "/Key:value" pairs run together in a fixed order, for the next
        /// application in the chain. Empty fields are left out.
        /// </summary>
        public string ToSecondaryAppParams()
        {
            // Pairs run straight together, e.g. "/City:X/State:Y/Zip:Z"; values are not escaped,
            // so a "/" or ":" inside a value is written as is.
            StringBuilder result = new StringBuilder();
            AppendSecondaryAppParam(result, "/FirstName:", FirstName);
            AppendSecondaryAppParam(result, "/MiddleName:", MiddleName);
            AppendSecondaryAppParam(result, "/LastName:", LastName);
            AppendSecondaryAppParam(result, "/Address1:", Address1);
            AppendSecondaryAppParam(result, "/Address2:", Address2);
            AppendSecondaryAppParam(result, "/City:", City);
            AppendSecondaryAppParam(result, "/State:", State);
            AppendSecondaryAppParam(result, "/Zip:", Zip);
            AppendSecondaryAppParam(result, "/Phone:", Phone);
            AppendSecondaryAppParam(result, "/CompanyPhone:", CompanyPhone);
            AppendSecondaryAppParam(result, "/Email:", Email);
            AppendSecondaryAppParam(result, "/SSN:", SSNum);
            // The date goes out through DOBString rather than the DateTime DOB.
            AppendSecondaryAppParam(result, "/DOB:", DOBString);
            AppendSecondaryAppParam(result, "/DLNum:", DLNum);
            AppendSecondaryAppParam(result, "/DLState:", DLNumState);
            AppendSecondaryAppParam(result, "/SalesRep:", SalesRep);
            AppendSecondaryAppParam(result, "/YearlyIncome:", YearlyIncome);
            AppendSecondaryAppParam(result, "/Amount:", Amount);
            return result.ToString();
        }

        /// <summary>Applies under the Brimera type, the default brand.</summary>
        public override bool ProcessCreditApplication()
        {
            // Same as calling ProcessCallariaCreditApplication with CreditAppTypes.Goodyear.
            return ProcessCallariaCreditApplication(CreditAppTypes.Goodyear);
        }

        /// <summary>
        /// Posts the application under the brand's application type (GDYR, SERV or DRVE). True when
        /// the gateway answered; the decision is then in Result.
        /// </summary>
        public bool ProcessCallariaCreditApplication(string brand)
        {
            // Cleared first so a message from an earlier call does not carry into this one.
            LastError = string.Empty;
            // InitPostParams runs before any AddPostParam; applicationtype is added before the
            // stored keys.
            InitPostParams("cc_applyforcredit");
            // A null or empty brand falls back to Goodyear; any other string is sent as given,
            // without checking that it is one of the three types.
            AddPostParam("applicationtype", string.IsNullOrEmpty(brand) ? CreditAppTypes.Goodyear : brand);
            // Every stored key is posted as is, including ones set through the base's properties.
            foreach (KeyValuePair<string, string> kvp in _properties)
                AddPostParam(kvp.Key, kvp.Value);
            return MakeWebRequest();
        }

        #endregion
    }
}
