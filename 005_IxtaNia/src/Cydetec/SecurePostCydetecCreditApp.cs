/*
 * Builds and sends credit application posts for one provider. The default constructor takes the
 * account, sub-account, PIN and URL from QuataTra.Parameters. ProcessCreditApplication posts every
 * entry in the inherited _properties collection under the cc_quickscreen action.
 * ProcessCreditApplicationAccept instead posts a separate cc_quickscreen_accept request built only
 * from order, transaction and offer ids. Credit Facility fields reach the quick-screen post only
 * if AddExternalPostParams runs first: GenerateNonNullPostParameters translates them into provider
 * field names, and they are stored in _properties, which ProcessAction later walks.
 */
using System;
using System.Collections.Generic;
using IxtaNia.CreditFacility;

// ReSharper disable once CheckNamespace

namespace IxtaNia.Cydetec
{
    /// <summary>
    ///   Cydetec credit application class
    /// </summary>
    internal class SecurePostCydetecCreditApp : SecurePostCreditApp
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public SecurePostCydetecCreditApp()
            : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
        {
        }

        /// <summary>
        /// Project-dependent constructor
        /// </summary>
        public SecurePostCydetecCreditApp(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url)
        {
        }
        #endregion

        #region Credit Application Methods

        /// <summary>
        /// This method is deprecated. Use Credit Facility's credit application Parse method instead.
        /// </summary>
        /// <param name="strInitParams"></param>
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(string strInitParams)
        {

        }

        /// <summary>
        /// Processes the credit application
        /// </summary>
        /// <returns></returns>
        public override bool ProcessCreditApplication()
        {
            this["applicationtype"] = "FTVA";
            // The quick-screen action posts whatever _properties holds at this moment, including
            // anything added earlier through AddExternalPostParams.
            return ProcessAction("cc_quickscreen");
        }

        /// <summary>
        /// Processes the credit application action
        /// </summary>
        /// <returns></returns>
        public bool ProcessCreditApplicationAccept(string orderId, string transactionId, string offerId)
        {
            // Stays false when any id fails its check, so the caller reads LastError for the
            // reason.
            bool result = false;

            // Both ids pass through Validation.DigitsOnly before the empty checks, so it is the
            // cleaned value that must be non-empty and that is posted; offerId is checked and
            // posted exactly as given.
            orderId = Validation.DigitsOnly(orderId);
            transactionId = Validation.DigitsOnly(transactionId);

            // Checks run in order and only the first failure is recorded in LastError; no request
            // is made unless all three pass.
            if (string.IsNullOrEmpty(orderId))
            {
                LastError = "Invalid Order ID";
            }
            else if (string.IsNullOrEmpty(transactionId))
            {
                LastError = "Invalid Transaction ID";
            }
            else if (string.IsNullOrEmpty(offerId))
            {
                LastError = "Invalid Offer ID";
            }
            else
            {
                // Unlike ProcessAction, this request sends only the four fields below and none of
                // the stored properties, and LastError is not cleared before it.
                InitPostParams("cc_quickscreen_accept");
                AddPostParam("applicationtype", "FTVA");
                AddPostParam("orderkeyid", orderId);
                AddPostParam("historykeyid", transactionId);
                AddPostParam("offerid", offerId);
                result = MakeWebRequest();
            }

            return result;
        }

        /// <summary>
        /// Clears LastError, starts a post for the given action, copies every stored property into
        /// it and sends it; the only value rewritten on the way is the social security number.
        /// </summary>
        private bool ProcessAction(string action)
        {
            this.LastError = string.Empty;

            InitPostParams(action);

            foreach (var param in this._properties)
            {
                var val = param.Value;

                // A nine-character value is split 3-2-4 with dashes, e.g. 123456789 becomes
                // 123-45-6789; any other length, or an empty value, is sent unchanged.
                if (param.Key == "ci_ssnum" && !String.IsNullOrEmpty(val) && val.Length == 9)
                {
                    val = val.Substring(0, 3) + "-" + val.Substring(3, 2) + "-" + val.Substring(5);
                }

                AddPostParam(param.Key, val);
            }

            return MakeWebRequest();
        }
        #endregion

        /// <summary>
        /// Add post params directly to list of properties for POST
        /// </summary>
        /// <param name="creditAppFields"></param>
        public void AddExternalPostParams(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            // GenerateNonNullPostParameters returns an empty dictionary for a null input, so
            // nothing is added in that case.
            var postParams = GenerateNonNullPostParameters(creditAppFields);

            if (postParams != null)
            {
                foreach (var key in postParams.Keys)
                {
                    // Entries land in the same collection ProcessAction posts, keyed by provider
                    // field name rather than by field id.
                    _properties.Add(key, postParams[key]);
                }
            }
        }

        /// <summary>
        /// Converts to POST parameters with Credit Facility parameters
        /// </summary>
        /// <returns>Associative array of parameter keys and values</returns>
        private Dictionary<string, string> GenerateNonNullPostParameters(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            // Maps each Credit Facility field id to the provider's post name. Ids not in the
            // switch leave postKey empty and are dropped, and null values are never added. Because
            // several ids can feed one key, which value survives depends on the dictionary's
            // enumeration order.
            var postParams = new Dictionary<string, string>();

            if (creditAppFields != null)
            {
                foreach (var key in creditAppFields.Keys)
                {
                    string postKey = "";
                    object val = creditAppFields[key].GetValue();
                    // Cases that write their own entries clear this flag so the shared add after
                    // the switch skips them.
                    bool useDefaultEncoding = true;

                    switch (key)
                    {
                        case CreditAppFieldId.FIRST_NAME:
                            postKey = "ci_firstname";
                            break;
                        case CreditAppFieldId.LAST_NAME:
                            postKey = "ci_lastname";
                            break;
                        case CreditAppFieldId.MIDDLE_INITIAL:
                            postKey = "ci_middlename";
                            break;
                        // Home and primary phone both feed ci_phone; the first one enumerated with
                        // a non-empty value is kept and later ones are ignored.
                        case CreditAppFieldId.HOME_PHONE:
                        case CreditAppFieldId.PRIMARY_PHONE:
                            postKey = "ci_phone";
                            break;
                        case CreditAppFieldId.MOBILE_PHONE:
                            postKey = "ci_mobile";
                            break;
                        case CreditAppFieldId.BUSINESS_PHONE:
                            postKey = "ci_companyphone";
                            break;
                        case CreditAppFieldId.EMAIL:
                            postKey = "ci_email";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_1:
                            postKey = "residence_address1";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_2:
                            postKey = "residence_address2";
                            break;
                        case CreditAppFieldId.RESIDENT_CITY:
                            postKey = "residence_city";
                            break;
                        case CreditAppFieldId.RESIDENT_STATE:
                            postKey = "residence_state";
                            useDefaultEncoding = false;
                            // Only the first non-null resident state is kept; because of the key
                            // check, later values for the same key are ignored.
                            if (!postParams.ContainsKey(postKey) && val != null)
                            {
                                // convert state to abbreviation
                                postParams.Add(postKey, USStates.StateAbbr(val.ToString()));
                            }
                            break;
                        case CreditAppFieldId.RESIDENT_ZIP:
                            postKey = "residence_zip";
                            break;
                        case CreditAppFieldId.PREVIOUS_ADDRESS_1:
                            postKey = "previous_address1";
                            break;
                        case CreditAppFieldId.PREVIOUS_ADDRESS_2:
                            postKey = "previous_address2";
                            break;
                        case CreditAppFieldId.PREVIOUS_CITY:
                            postKey = "previous_city";
                            break;
                        case CreditAppFieldId.PREVIOUS_STATE:
                            postKey = "previous_state";
                            useDefaultEncoding = false;
                            // Same handling as the resident state: abbreviated, and only the first
                            // non-null value is kept.
                            if (!postParams.ContainsKey(postKey) && val != null)
                            {
                                // convert state to abbreviation
                                postParams.Add(postKey, USStates.StateAbbr(val.ToString()));
                            }
                            break;
                        case CreditAppFieldId.PREVIOUS_ZIP:
                            postKey = "previous_zip";
                            break;
                        case CreditAppFieldId.YEARS_AT_ADDRESS:
                            postKey = "yearsataddress";
                            break;
                        case CreditAppFieldId.DOB:
                            // The value becomes three separate parameters and no ci_dateofbirth
                            // key is written. Month and day are posted without zero padding, so
                            // month 3 is sent as "3", not "03". A value that is not a DateTime
                            // adds nothing.
                            useDefaultEncoding = false;
                            //separate into Year, Month, Day
                            if (val != null && val is DateTime)
                            {
                                var dt = (DateTime)val;
                                if (!postParams.ContainsKey("ci_dateofbirthyear"))
                                {
                                    postParams.Add("ci_dateofbirthyear", dt.Year.ToString());
                                }
                                if (!postParams.ContainsKey("ci_dateofbirthmonth"))
                                {
                                    postParams.Add("ci_dateofbirthmonth", dt.Month.ToString());
                                }
                                if (!postParams.ContainsKey("ci_dateofbirthday"))
                                {
                                    postParams.Add("ci_dateofbirthday", dt.Day.ToString());
                                }
                            }
                            break;
                        case CreditAppFieldId.SSN:
                            // Stored undashed here; ProcessAction inserts the dashes when the post
                            // is built.
                            postKey = "ci_ssnum";
                            break;
                        case CreditAppFieldId.MONTHLY_GROSS_INCOME:
                            postKey = "monthlyincome";
                            useDefaultEncoding = false;

                            if (val != null)
                            {
                                // A present but empty monthly value is filled from the annual
                                // figure, but only when that figure is an int; integer division
                                // truncates, so 50000 a year gives 4166. If the annual value is
                                // missing or not an int, the empty string is posted.
                                if (val != null && string.IsNullOrEmpty(val.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_GROSS_INCOME))
                                {
                                    // calculate monthly gross
                                    var gross = creditAppFields[CreditAppFieldId.ANNUAL_GROSS_INCOME].GetValue();
                                    if (gross != null && gross is int)
                                    {
                                        val = ((int)gross) / 12;
                                    }
                                }
                                // Gross and net income share the monthlyincome key, so whichever
                                // of the two is processed last with a non-null value sets the
                                // amount and the matching type, G for gross or N for net.
                                if (!postParams.ContainsKey(postKey))
                                {
                                    postParams.Add(postKey, val.ToString());
                                    postParams.Add("monthlyincometype", "G");
                                }
                                else
                                {
                                    postParams[postKey] = val.ToString();
                                    postParams["monthlyincometype"] = "G";
                                }
                            }
                            break;
                        case CreditAppFieldId.MONTHLY_NET_INCOME:
                            postKey = "monthlyincome";
                            useDefaultEncoding = false;

                            if (val != null)
                            {
                                // Same fallback as the gross case, taken from ANNUAL_NET_SALARY
                                // instead.
                                if (val != null && string.IsNullOrEmpty(val.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_NET_SALARY))
                                {
                                    // calculate monthly net
                                    var gross = creditAppFields[CreditAppFieldId.ANNUAL_NET_SALARY].GetValue();
                                    if (gross != null && gross is int)
                                    {
                                        val = ((int)gross) / 12;
                                    }
                                }

                                if (!postParams.ContainsKey(postKey))
                                {
                                    postParams.Add(postKey, val.ToString());
                                    postParams.Add("monthlyincometype", "N");
                                }
                                else
                                {
                                    postParams[postKey] = val.ToString();
                                    postParams["monthlyincometype"] = "N";
                                }
                            }
                            break;
                        case CreditAppFieldId.ASSOCIATE_ID:
                            postKey = "associateid";
                            break;
                    }

                    // Shared add for plain fields. It adds when the key is new and replaces an
                    // existing value only when that value is empty, so a non-empty value already
                    // stored for a shared key is never overwritten.
                    if (useDefaultEncoding && !String.IsNullOrEmpty(postKey))
                    {
                        if (!postParams.ContainsKey(postKey) && val != null)
                        {
                            postParams.Add(postKey, val.ToString());
                        }
                        else if (postParams.ContainsKey(postKey) && string.IsNullOrEmpty(postParams[postKey].ToString()) && val != null)
                        {
                            postParams[postKey] = val.ToString();
                        }
                    }
                        
                    
                }
            }

            // Never null; empty when creditAppFields is null or none of its ids map to a post key.
            return postParams;
        }
    }
}
