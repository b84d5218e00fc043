/*
 * Typed response objects keep their values in a string-keyed dictionary rather than in fields, so
 * Result holds only the properties that were given a value. Property getters read through
 * PropertyGet. Setters go through a PropertySet overload that stores the value, or removes the key
 * when the value counts as empty: a null or empty string, a number not above zero, false, or an
 * empty collection. ConfigurationResult nests its merchant's entries under one key, then hands out
 * a copy of the whole result and clears its own state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxtaNia.JsonApi.Request;

namespace IxtaNia.JsonApi.Response
{
    /// <summary>
    /// The dictionary is private; derived classes reach it only through Result and the helpers
    /// below.
    /// </summary>
    class ResponseBase
    {
        public Dictionary<string, object> Result { get { return result; } }

        /// <summary>
        /// A missing key gives default(T): null for strings and lists, 0 for numbers, false for
        /// bool. A stored value already of type T comes back as is. Other values go through
        /// Convert.ChangeType, so an int read as decimal works, while an inconvertible type throws.
        /// </summary>
        public T PropertyGet<T>(string key)
        {
            if (Result.ContainsKey(key))
                return (T)Convert.ChangeType(Result[key], typeof(T));

            return default(T);
        }

        /// <summary>
        /// Null or empty removes the key, so a string property never holds an empty value.
        /// </summary>
        public void PropertySet(string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
                ResultAddOrUpdate(key, value);
            else
                RemoveIfExists(key);
        }

        /// <summary>
        /// Zero or negative values remove the key. A positive value with one digit after the point
        /// gains scale: 5.5 times 1.0M becomes 5.50, which then prints with two decimals.
        /// </summary>
        public void PropertySet(string key, decimal value)
        {
            if (value >0.0M)
            {
                // they should be sending us two decimals on monetary values.  C#.NET was rounding off the decimals when printing the Json object
                // so, adding to resolve that problem.
                String strReq = value.ToString();
                // Counts the characters after the point in the current text form. For 5.5 this is
                // 1; for 5.25 it is 2, and the value is stored unchanged.
                int iPost = strReq.Substring(strReq.IndexOf(".") + 1).Length;
                if (iPost == 1)
                {
                    value = value * 1.0M;
                }
                if (iPost == 0)
                {
                    value = value * 1.00M;
                }
                ResultAddOrUpdate(key, value);
            }
            else
                RemoveIfExists(key);
        }

        /// <summary>
        /// Zero and negative values remove the key.
        /// </summary>
        public void PropertySet(string key, int value)
        {
            if (value > 0)
                ResultAddOrUpdate(key, value);
            else
                RemoveIfExists(key);
        }

        /// <summary>
        /// By default false removes the key; passing onlyIfTrue as false stores false explicitly.
        /// </summary>
        public void PropertySet(string key, bool value, bool onlyIfTrue = true)
        {
            if (value || !onlyIfTrue)
                ResultAddOrUpdate(key, value);
            else
                RemoveIfExists(key);
        }

        /// <summary>
        /// An empty dictionary removes the key; a null one throws when Count is read.
        /// </summary>
        public void PropertySet(string key, Dictionary<string, object> value)
        {
            if (value.Count > 0)
                ResultAddOrUpdate(key, value);
            else
                RemoveIfExists(key);
        }

        /// <summary>
        /// An empty list removes the key, and a null one throws. The list is stored by reference,
        /// so later changes to it show up in Result.
        /// </summary>
        public void PropertySet(string key, List<string> value)
        {
            if (value.Count > 0)
                ResultAddOrUpdate(key, value);
            else
                RemoveIfExists(key);
        }

        /// <summary>
        /// Same rules as the string list overload.
        /// </summary>
        public void PropertySet(string key, List<LoyaltyOffer> value)
        {
            if (value.Count > 0)
                ResultAddOrUpdate(key, value);
            else
                RemoveIfExists(key);
        }

        /// <summary>
        /// An empty key or a null value is ignored, and any existing entry is left as it was;
        /// otherwise the value is inserted or overwritten.
        /// </summary>
        private void ResultAddOrUpdate(string key, object value)
        {
            if (string.IsNullOrEmpty(key))
                return;

            if (value == null)
                return;

            if (Result.ContainsKey(key))
                result[key] = value;
            else
                result.Add(key, value);
        }

        /// <summary>
        /// Does nothing for an empty key, an empty dictionary or an absent key.
        /// </summary>
        private void RemoveIfExists(string key)
        {
            if (string.IsNullOrEmpty(key)) return;

            if (Result.Count < 1) return;

            if (Result.ContainsKey(key))
            {
                Result.Remove(key);
            }
        }

        private Dictionary<string, object> result = new Dictionary<string, object>();
    }

    class ConfigurationResult : ResponseBase
    {
        public string status
        {
            get { return PropertyGet<string>("status"); }
            set { PropertySet("status", value); }
        }

        public Merchant merchant = new Merchant();

        /// <summary>
        /// Copies merchant's entries into a new dictionary under the merchant key and clears
        /// merchant. It then returns a copy of this object's entries and clears them as well, so a
        /// second call with no new values returns an empty dictionary.
        /// </summary>
        public Dictionary<string, object> SetResults()
        {
            if (merchant != null && merchant.Result.Count > 0)
            {
                this.PropertySet("merchant", new Dictionary<string, object>(merchant.Result));
                merchant.Result.Clear();
            }

            // be sure to return own copy!
            var clone = new Dictionary<string, object>(Result);
            // After this clear the returned dictionary is the only holder of the values.
            Result.Clear();
            return clone;
        }
    }

    class AdditionalDetails : ResponseBase
    {
        /// <summary>
        /// Assigning false removes the key, and the getter then returns false through the default.
        /// </summary>
        public bool duplicate
        {
            get { return PropertyGet<bool>("duplicate"); }
            set { PropertySet("duplicate", value); }
        }

        public string expiration
        {
            get { return PropertyGet<string>("expiration"); }
            set { PropertySet("expiration", value); }
        }

        public string token
        {
            get { return PropertyGet<string>("token"); }
            set { PropertySet("token", value); }
        }

        public string last4digits
        {
            get { return PropertyGet<string>("last4digits"); }
            set { PropertySet("last4digits", value); }
        }

        public string message
        {
            get { return PropertyGet<string>("message"); }
            set { PropertySet("message", value); }
        }

        /// <summary>
        /// The setter acts only on true, so assigning false leaves an earlier true in place.
        /// </summary>
        public bool partialApproval
        {
            get { return PropertyGet<bool>("partialApproval"); }
            set { if (value) PropertySet("partialApproval", value); }
        }

        /// <summary>
        /// Follows the decimal rules: zero removes the key, and the getter then returns 0.
        /// </summary>
        public decimal partialBalance
        {
            get { return PropertyGet<decimal>("partialBalance"); }
            set { PropertySet("partialBalance", value); }
        }

        public decimal foodBalance
        {
            get { return PropertyGet<decimal>("foodBalance"); }
            set { PropertySet("foodBalance", value); }
        }

        public decimal cashBalance
        {
            get { return PropertyGet<decimal>("cashBalance"); }
            set { PropertySet("cashBalance", value); }
        }

        public string phone
        {
            get { return PropertyGet<string>("phone"); }
            set { PropertySet("phone", value); }
        }

        public string email
        {
            get { return PropertyGet<string>("email"); }
            set { PropertySet("email", value); }
        }

        public decimal creditLimit
        {
            get { return PropertyGet<decimal>("creditLimit"); }
            set { PropertySet("creditLimit", value); }
        }

        public string confirmationNumber
        {
            get { return PropertyGet<string>("confirmationNumber"); }
            set { PropertySet("confirmationNumber", value); }
        }

        public string preApprovalExpDate
        {
            get { return PropertyGet<string>("preApprovalExpDate"); }
            set { PropertySet("preApprovalExpDate", value); }
        }

        public string linkCode
        {
            get { return PropertyGet<string>("linkCode"); }
            set { PropertySet("linkCode", value); }
        }

        public string payLinkStatus
        {
            get { return PropertyGet<string>("payLinkStatus"); }
            set { PropertySet("payLinkStatus", value); }
        }

        public string authorizeLinkStatus
        {
            get { return PropertyGet<string>("authorizeLinkStatus"); }
            set { PropertySet("authorizeLinkStatus", value); }
        }

        public string keyword
        {
            get { return PropertyGet<string>("keyword"); }
            set { PropertySet("keyword", value); }
        }

        public string shortCode
        {
            get { return PropertyGet<string>("shortCode"); }
            set { PropertySet("shortCode", value); }
        }

        /// <summary>
        /// A plain auto-property, so address is not part of Result.
        /// </summary>
        public Address address { get; set; }

        /// <summary>
        /// Returns the stored list itself, or null when none has been set. Assigning null throws
        /// because PropertySet reads Count.
        /// </summary>
        public List<LoyaltyOffer> rewardsAndOffers
        {
            get { return PropertyGet<List<LoyaltyOffer>>("rewardsAndOffers"); }
            set { PropertySet("rewardsAndOffers", value); }
        }
    }

    /// <summary>
    /// contact and address are auto-properties kept outside Result.
    /// </summary>
    class CreditApp : ResponseBase
    {
        public string result
        {
            get { return PropertyGet<string>("result"); }
            set { PropertySet("result", value); }
        }

        public string detail
        {
            get { return PropertyGet<string>("detail"); }
            set { PropertySet("detail", value); }
        }

        public string cardNumber
        {
            get { return PropertyGet<string>("cardNumber"); }
            set { PropertySet("cardNumber", value); }
        }

        public decimal creditLimit
        {
            get { return PropertyGet<decimal>("creditLimit"); }
            set { PropertySet("creditLimit", value); }
        }

        public string confirmationNumber
        {
            get { return PropertyGet<string>("confirmationNumber"); }
            set { PropertySet("confirmationNumber", value); }
        }

        public string preApprovalExpDate
        {
            get { return PropertyGet<string>("preApprovalExpDate"); }
            set { PropertySet("preApprovalExpDate", value); }
        }

        public Contact contact { get; set; }

        public Address address { get; set; }
    }

    /// <summary>
    /// Amounts, cashback and tax follow the decimal rules, so zero values are left out of Result.
    /// </summary>
    class ReceiptGroup1 : ResponseBase
    {
        public string transactionType
        {
            get { return PropertyGet<string>("transactionType"); }
            set { PropertySet("transactionType", value); }
        }

        public string transactionResult
        {
            get { return PropertyGet<string>("transactionResult"); }
            set { PropertySet("transactionResult", value); }
        }

        public string timestamp
        {
            get { return PropertyGet<string>("timestamp"); }
            set { PropertySet("timestamp", value); }
        }

        public string merchantOrdernumber
        {
            get { return PropertyGet<string>("merchantOrdernumber"); }
            set { PropertySet("merchantOrdernumber", value); }
        }

        public string merchantID
        {
            get { return PropertyGet<string>("merchantID"); }
            set { PropertySet("merchantID", value); }
        }

        public string termID
        {
            get { return PropertyGet<string>("termID"); }
            set { PropertySet("termID", value); }
        }

        public decimal amount
        {
            get { return PropertyGet<decimal>("amount"); }
            set { PropertySet("amount", value); }
        }

        public decimal cashback
        {
            get { return PropertyGet<decimal>("cashback"); }
            set { PropertySet("cashback", value); }
        }

        public decimal tax
        {
            get { return PropertyGet<decimal>("tax"); }
            set { PropertySet("tax", value); }
        }

        public string entryMethod
        {
            get { return PropertyGet<string>("entryMethod"); }
            set { PropertySet("entryMethod", value); }
        }

        public string accountType
        {
            get { return PropertyGet<string>("accountType"); }
            set { PropertySet("accountType", value); }
        }

        public string account
        {
            get { return PropertyGet<string>("account"); }
            set { PropertySet("account", value); }
        }

        public string name
        {
            get { return PropertyGet<string>("name"); }
            set { PropertySet("name", value); }
        }

        public string routingNumber
        {
            get { return PropertyGet<string>("routingNumber"); }
            set { PropertySet("routingNumber", value); }
        }

        /// <summary>
        /// A check number of zero or less is left out of Result.
        /// </summary>
        public int checkNumber
        {
            get { return PropertyGet<int>("checkNumber"); }
            set { PropertySet("checkNumber", value); }
        }

        public string orderID
        {
            get { return PropertyGet<string>("orderID"); }
            set { PropertySet("orderID", value); }
        }

        public string transactionID
        {
            get { return PropertyGet<string>("transactionID"); }
            set { PropertySet("transactionID", value); }
        }

        public string refCode
        {
            get { return PropertyGet<string>("refCode"); }
            set { PropertySet("refCode", value); }
        }

        public string authCode
        {
            get { return PropertyGet<string>("authCode"); }
            set { PropertySet("authCode", value); }
        }

        public string declineCode
        {
            get { return PropertyGet<string>("declineCode"); }
            set { PropertySet("declineCode", value); }
        }

        public string declineMessage
        {
            get { return PropertyGet<string>("declineMessage"); }
            set { PropertySet("declineMessage", value); }
        }

        public string batchNumber
        {
            get { return PropertyGet<string>("batchNumber"); }
            set { PropertySet("batchNumber", value); }
        }

        public string avsResult
        {
            get { return PropertyGet<string>("avsResult"); }
            set { PropertySet("avsResult", value); }
        }

        public string cvv2Result
        {
            get { return PropertyGet<string>("cvv2Result"); }
            set { PropertySet("cvv2Result", value); }
        }

        public string odometerReading
        {
            get { return PropertyGet<string>("odometerReading"); }
            set { PropertySet("odometerReading", value); }
        }

        public string vehicleID
        {
            get { return PropertyGet<string>("vehicleID"); }
            set { PropertySet("vehicleID", value); }
        }

        public string purchaseDevSequenceNumber
        {
            get { return PropertyGet<string>("purchaseDevSequenceNumber"); }
            set { PropertySet("purchaseDevSequenceNumber", value); }
        }

        /// <summary>
        /// Stored as a string, unlike the decimal balances, so it is kept as given and only an
        /// empty value is removed.
        /// </summary>
        public string balance
        {
            get { return PropertyGet<string>("balance"); }
            set { PropertySet("balance", value); }
        }

        public decimal optCashDiscount
        {
            get { return PropertyGet<decimal>("optCashDiscount"); }
            set { PropertySet("optCashDiscount", value); }
        }

        public decimal surchargeFee
        {
            get { return PropertyGet<decimal>("surchargeFee"); }
            set { PropertySet("surchargeFee", value); }
        }

        public List<string> redemptionType
        {
            get { return PropertyGet<List<string>>("redemptionType"); }
            set { PropertySet("redemptionType", value); }
        }

        public string loyaltyNumber
        {
            get { return PropertyGet<string>("loyaltyNumber"); }
            set { PropertySet("loyaltyNumber", value); }
        }

        public decimal pointsEarned
        {
            get { return PropertyGet<decimal>("pointsEarned"); }
            set { PropertySet("pointsEarned", value); }
        }

        public decimal pointsRedeemed
        {
            get { return PropertyGet<decimal>("pointsRedeemed"); }
            set { PropertySet("pointsRedeemed", value); }
        }

        public decimal pointsBalance
        {
            get { return PropertyGet<decimal>("pointsBalance"); }
            set { PropertySet("pointsBalance", value); }
        }

        public decimal pendingPoints
        {
            get { return PropertyGet<decimal>("pendingPoints"); }
            set { PropertySet("pendingPoints", value); }
        }

        public decimal dollarBalance
        {
            get { return PropertyGet<decimal>("dollarBalance"); }
            set { PropertySet("dollarBalance", value); }
        }

        /// <summary>
        /// Like the other decimals, a total of zero is not stored and reads back as 0.
        /// </summary>
        public decimal totalAmount
        {
            get { return PropertyGet<decimal>("totalAmount"); }
            set { PropertySet("totalAmount", value); }
        }
    }
}
