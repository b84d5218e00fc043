/*
 * Builds loyalty requests on top of SecurePost. Most loyalty fields live in a string dictionary
 * keyed by the posted parameter names. ProcessAdd, ProcessBalanceInquiry, ProcessEnroll and
 * ProcessRedeem each call InitPostParams with an action name, which after the base setup copies
 * every stored field and the consumer info into the post parameters. Each method then adds its
 * amounts and calls MakeWebRequest. Amounts are posted in cents, and ParseLoyaltyAction maps
 * free-text action words to LoyaltyAction values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace IxtaNia.Mobile.Loyalty
{
   internal class SecurePostLoyalty : SecurePost
   {
      /// <summary>
      /// Backing store for the indexer. Keys are the posted names and are compared
      /// case-sensitively, so the exact spellings below matter.
      /// </summary>
      internal Dictionary<string, string> _properties;

      #region Public Properties
      public DateTime FMTermsDate
      {
         get
         {
            // Returns DateTime.MinValue when the entry is missing or unparseable, because a failed
            // TryParse leaves date at its default.
            DateTime.TryParse(this["FMTermsDate"], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date);
            return date;
         }
         // Written with a 12-hour clock and an AM/PM marker, so a time of 14:05:09 comes after the
         // date part as 02:05:09PM.
         set { this["FMTermsDate"] = value.ToString("MM/dd/yyyy hh:mm:sstt", CultureInfo.InvariantCulture); }
      }

      public DateTime LoyaltyTermsDate
      {
         get
         {
            DateTime.TryParse(this["loyaltytermsdate"], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date);
            return date;
         }
         // Same format and missing-value rule as FMTermsDate.
         set { this["loyaltytermsdate"] = value.ToString("MM/dd/yyyy hh:mm:sstt", CultureInfo.InvariantCulture); }
      }

      public string AccountName
      {
         get => this["acctname"];
         set
         {
            string acctName = Validation.EnforceLength(value, 32);
            this["acctname"] = acctName;
         }
      }

      public string CustomerType
      {
         get => this["customertype"];
         set { this["customertype"] = value; }
      }

      public string FMTermsId
      {
         get => this["FMTermsid"];
         set { this["FMTermsid"] = value; }
      }

      public string IDVerifiedFlag
      {
         get => this["idverifiedflag"];
         set { this["idverifiedflag"] = value; }
      }

      /// <summary>
      /// The member id of the loyalty account.
      /// </summary>
      public string LoyaltyNumber
      {
         get => this["memberid"];
         set { this["memberid"] = value; }
      }

      /// <summary>
      /// Only the digits are stored, e.g. "(555) 123-4567" is sent as "5551234567".
      /// </summary>
      public string MobilePhone
      {
         get => this["ci_mobile"];
         set { this["ci_mobile"] = Validation.DigitsOnly(value); }
      }

      public string LoyaltyTermsId
      {
         get => this["LoyaltyTermsid"];
         set { this["LoyaltyTermsid"] = value; }
      }

      public string PointAmount
      {
         get => this["pointamount"];
         set { this["pointamount"] = value; }
      }

      /// <summary>
      /// Kept outside the dictionary, so only ProcessBalanceInquiry posts it, as POINTESTIMATE=1
      /// when true.
      /// </summary>
      public bool PointEstimate { get; set; }

      /// <summary>
      /// Also kept outside the dictionary. Only ProcessRedeem posts it, converted to cents as
      /// redemptionamount.
      /// </summary>
      public string RedemptionAmount { get; set; }

      public string ServiceProductId
      {
         get => this["serviceproductid"];
         set { this["serviceproductid"] = value; }
      }
      #endregion

      #region Private Properties
      /// <summary>
      /// Reading a key that was never set returns null rather than throwing, because TryGetValue
      /// leaves value at its default.
      /// </summary>
      private string this[string key]
      {
         get
         {
            _properties.TryGetValue(key, out string value);
            return value;
         }

         set { _properties[key] = value; }
      }
      #endregion

      #region Construction
      /// <summary>
      /// Takes the account id, sub id, PIN and URL from QuataTra.Parameters.
      /// </summary>
      public SecurePostLoyalty()
         : this(QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL)
      {
      }

      public SecurePostLoyalty(string acctId, string subId, string merchantPin, string url)
         : base(acctId, subId, merchantPin, url)
      {
         _properties = new Dictionary<string, string>();
      }
      #endregion

      #region Public Processing
      public bool ProcessAdd()
      {
         InitPostParams("LOYALTYADD");
         // Amount is inherited from the base class and is posted in cents only when it parses to a
         // positive value.
         TryAddPostParamAmount("amount", Amount);
         AddPostParam("merchantordernumber", MerchantOrderNumber);
         return MakeWebRequest();
      }

      public bool ProcessBalanceInquiry()
      {
         InitPostParams("LOYALTYBALANCE");
         TryAddPostParamAmount("transactionamount", Amount);
         if (PointEstimate)
         {
            AddPostParam("POINTESTIMATE", "1");
         }
         return MakeWebRequest();
      }

      public bool ProcessCredit() => ProcessAction("LOYALTYCREDIT");

      public bool ProcessEnroll()
      {
         InitPostParams("LOYALTYENROLL");
         return MakeWebRequest();
      }

      public bool ProcessRedeem()
      {
         InitPostParams("LOYALTYREDEEM");
         TryAddPostParamAmount("amount", Amount);
         TryAddPostParamAmount("redemptionamount", RedemptionAmount);
         AddPostParam("merchantordernumber", MerchantOrderNumber);
         return MakeWebRequest();
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Trims and upper-cases the word, then compares its first three letters, so " redeem " and
      /// "REDEMPTION" both give Redeem. Null, empty, too short or unknown words give None.
      /// </summary>
      public static LoyaltyAction ParseLoyaltyAction(string action)
      {
         LoyaltyAction result = LoyaltyAction.None;
         if (!string.IsNullOrEmpty(action))
         {
            action = action.Trim().ToUpper();
            if (action.Length > 3)
            {
               action = action.Substring(0, 3);
            }
            switch (action)
            {
               case "BAL":
                  result = LoyaltyAction.BalanceInquiry;
                  break;

               case "ENR":
                  result = LoyaltyAction.Enroll;
                  break;

               case "RED":
                  result = LoyaltyAction.Redeem;
                  break;

               case "CRE":
                  result = LoyaltyAction.Credit;
                  break;

               case "ADD":
                  result = LoyaltyAction.AddValue;
                  break;
            }
         }
         return result;
      }
      #endregion

      #region Protected Methods
      /// <summary>
      /// The stored properties and m_ConsumerInfo are added after base.InitPostParams, so they go
      /// out with every request built through this override. The calling Process method adds
      /// amounts afterwards.
      /// </summary>
      protected override void InitPostParams(string action)
      {
         base.InitPostParams(action);
         foreach (KeyValuePair<string, string> item in _properties)
         {
            AddPostParam(item.Key, item.Value);
         }
         foreach (KeyValuePair<string, string> item in m_ConsumerInfo)
         {
            AddPostParam(item.Key, item.Value);
         }
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Posts the amount in cents: "12.50" becomes 1250 and "7" becomes 700. An empty,
      /// unparseable, zero or negative amount adds nothing.
      /// </summary>
      private void TryAddPostParamAmount(string key, string amount)
      {
         if (!string.IsNullOrEmpty(amount) &&
             decimal.TryParse(amount, out decimal amountValue) &&
             amountValue > 0)
         {
            amountValue = amountValue * 100;
            string amountString = amountValue.ToString("0");
            AddPostParam(key, amountString);
         }
      }
      #endregion
   }
}
