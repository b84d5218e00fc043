/*
 * Builds the JSON reply for a transaction in one process-wide DraviLioResponse. SetJsonResult
 * copies a SecurePostUIResult into fresh receiptGroup1, additionalDetails and receiptGroup3
 * objects and resets receiptGroup2. SetJsonCreditAppResponse then layers the credit outcome onto
 * creditApp and into those same objects, so it needs them to exist, and a later SetJsonResult
 * would replace them. SetResults runs last: it moves each nested object's stored values into the
 * singleton's own store, returns a copy and empties everything for the next reply. The static
 * isCredit flag carries across these calls until SetResults clears it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using IxtaNia.CreditFacility;
using Request = IxtaNia.JsonApi.Request;
using Mobile = IxtaNia.Mobile;

namespace IxtaNia.JsonApi.Response
{
        /// <summary>
        /// Holds a reply's terms and loyalty lines in the ResponseBase store. SetJsonResult fills
        /// both by splitting on "[]", and SetResults emits the group only when either list has
        /// entries.
        /// </summary>
        internal class ReceiptGroup3 : ResponseBase
        {
            public List<string> loyalty { get { return PropertyGet<List<string>>("loyalty"); } set { PropertySet("loyalty", value); } }

            public List<string> terms { get { return PropertyGet<List<string>>("terms"); } set { PropertySet("terms", value); } }
        }

        /// <summary>
        /// A single instance, built by the static initializer and reached only through Response,
        /// collects one reply at a time. Fields such as receiptGroup1 and creditApp are ordinary
        /// properties, and SetResults is what moves their stored values into the dictionary it
        /// returns.
        /// </summary>
        internal class DraviLioResponse : ResponseBase
        {
            private static readonly DraviLioResponse instance = new DraviLioResponse();
            /// <summary>
            /// Set by SetJsonCreditAppResponse and cleared by SetResults at the end of the reply;
            /// while set, SetJsonResult puts the auth code, not the detail, into
            /// additionalDetails.message.
            /// </summary>
            private static bool isCredit;
            /// <summary>
            /// Starts as an empty object. SetJsonResult replaces it on every call, and
            /// SetJsonCreditAppResponse recreates it only when it is null.
            /// </summary>
            public AdditionalDetails additionalDetails = new AdditionalDetails();

            /// <summary>
            /// The setter calls value.ToString(), so assigning null raises NullReferenceException
            /// instead of storing null.
            /// </summary>
            public string status { get { return PropertyGet<string>("status"); } set { PropertySet("status", value.ToString()); } }
            /// <summary>
            /// Setting a signature, even null or empty, marks DraviLio.sigCaptured as true.
            /// </summary>
            public string signature { get { return PropertyGet<string>("signature"); } set { DraviLio.sigCaptured = true; PropertySet("signature", value); } }

            public ReceiptGroup1 receiptGroup1 { get; set; }
            /// <summary>
            /// Public list field rather than a property; both SetResults and SetJsonResult swap in
            /// a new empty list.
            /// </summary>
            public List<string> receiptGroup2 = new List<string>();
            public ReceiptGroup3 receiptGroup3 { get; set; }

            public CreditApp creditApp { get; set; }

            internal Dictionary<string, object> resultDictionary = new Dictionary<string, object>();

            private DraviLioResponse() { }

            public static DraviLioResponse Response { get { return instance; } }

            /// <summary>
            /// Flattens the reply. Each nested object's stored values are copied into this object's
            /// store under its key, and the nested store is then cleared. Finally this store is
            /// copied out, cleared and returned, and isCredit is reset.
            /// </summary>
            public Dictionary<string, object> SetResults()
            {
                // PAYLINK replies add back the surcharge that SetJsonResult subtracted. Trace with
                // amount 10.50, surchargeFee 0.50 and no cash discount: SetJsonResult leaves
                // amount 10.00 and totalAmount 10.50. Here a "Paid" status then gives amount 10.50
                // and totalAmount 11.00, and any other status gives amount 10.50 with totalAmount
                // still 10.50.
                if (receiptGroup1?.transactionType == "PAYLINK")
                {
                    if (receiptGroup1 != null && receiptGroup1.surchargeFee > 0)
                    {
                        if (additionalDetails?.payLinkStatus == "Paid")
                        {
                            receiptGroup1.amount += receiptGroup1.surchargeFee;
                            receiptGroup1.totalAmount += receiptGroup1.surchargeFee;
                        }
                        else
                            receiptGroup1.amount += receiptGroup1.surchargeFee;
                    }
                }

                // The copy comes before Clear: the stored entry is a new dictionary, so clearing
                // receiptGroup1's own store does not empty what was just put under
                // "receiptGroup1".
                if (receiptGroup1 != null && receiptGroup1.Result.Count > 0)
                {
                    PropertySet("receiptGroup1", new Dictionary<string, object>(receiptGroup1.Result));
                    receiptGroup1.Result.Clear();
                }

                // Only a non-empty list is emitted. The field then gets a fresh list, so later
                // additions do not touch the emitted copy.
                if (DraviLioResponse.Response.receiptGroup2.Count > 0)
                {
                    PropertySet("receiptGroup2", new List<string>(receiptGroup2));
                    receiptGroup2 = new List<string>();
                }

                // A null list makes the lifted comparison false, so the group is emitted only when
                // terms or loyalty has at least one entry.
                if (receiptGroup3 != null && (receiptGroup3.terms?.Count > 0 || receiptGroup3.loyalty?.Count > 0))
                {
                    PropertySet("receiptGroup3", new Dictionary<string, object>(receiptGroup3.Result));
                    receiptGroup3.Result.Clear();
                }

                // Children go first: contact and address are written into creditApp's store, so
                // the copy taken under the lower-case key "creditapp" already holds them nested.
                if (creditApp != null && creditApp.Result.Count > 0)
                {
                    if (creditApp.contact != null && creditApp.contact.Result.Count > 0)
                    {
                        creditApp.PropertySet("contact", new Dictionary<string, object>(creditApp.contact.Result));
                        creditApp.contact.Result.Clear();
                    }
                    
                    if (creditApp.address != null && creditApp.address.Result.Count > 0)
                    {
                        creditApp.PropertySet("address", new Dictionary<string, object>(creditApp.address.Result));    
                        creditApp.address.Result.Clear();
                    }

                    PropertySet("creditapp", new Dictionary<string, object>(creditApp.Result));
                    creditApp.Result.Clear();
                }

               // additionalDetails is emitted only when it has an address object and some stored
               // value. Its address is nested under "address" before the copy, in the same order
               // as creditApp.
               if (additionalDetails != null && additionalDetails.address != null && additionalDetails.Result.Count > 0)
                {
                    if (additionalDetails.address.Result.Count > 0)
                    {
                        additionalDetails.PropertySet("address", new Dictionary<string, object>(additionalDetails.address.Result));
                        additionalDetails.address.Result.Clear();
                    }

                    if (additionalDetails.Result.Count > 0)
                    {
                        PropertySet("additionalDetails", new Dictionary<string, object>(additionalDetails.Result));
                        additionalDetails.Result.Clear();
                    }
                }

                // Copying, then clearing the shared store and resetting isCredit, means the next
                // reply starts with none of this reply's fields or its credit message rule.
                Dictionary<string, object> results = new Dictionary<string, object>(Result);
                Result.Clear();
                isCredit = false;

                return results;
            }

            /// <summary>
            /// Refreshes the reply from a terminal result. A null result changes nothing.
            /// </summary>
            public static void SetJsonResult(SecurePostUIResult result, IxtaNia.Mobile.Invoice mobileInvoice = null)
            {
                if (result == null)
                    return;

                // Outside JSON mode, creditApp becomes an empty CreditApp, so a credit block from
                // an earlier reply is not kept.
                if (!DraviLio.IsJson)
                    DraviLioResponse.Response.creditApp = new CreditApp();

                DraviLioResponse.Response.status = result.Result;

                decimal amountValueTemp;
                decimal cashbackValueTemp;
                int tempInt = 0;

                // TryParse writes 0 to its out variable on failure, so both branches of each
                // ternary yield the parsed value or 0. An unparseable Amount such as "" gives
                // amount 0, and checkNumber falls back to 0 the same way. merchantID goes through
                // SecurePostUIResult.Masked instead of being copied as is.
                DraviLioResponse.Response.receiptGroup1 = new ReceiptGroup1
                {
                    transactionType = result.ProcessorTransactionType,
                    transactionID = result.TransactionID,
                    transactionResult = result.TransactionResult,
                    account = result.AccountNumber,
                    balance = result.Balance,
                    
                    timestamp = result.m_sTimestamp,
                    merchantOrdernumber = result.MerchantOrderNumber,
                    merchantID = SecurePostUIResult.Masked(result.MerchantID, false),
                    termID = result.TermID,
                    amount = decimal.TryParse(result.Amount, out amountValueTemp) ? amountValueTemp : amountValueTemp,
                    cashback = decimal.TryParse(result.Cashback, out cashbackValueTemp) ? cashbackValueTemp : cashbackValueTemp,
                    tax = result.TaxAmount,
                    entryMethod = result.EntryMethod,
                    accountType = result.AccountType,
                    name = result.AccountHolder,
                    routingNumber = result.RoutingNumber,
                    checkNumber = int.TryParse(result.CheckNumber, out tempInt) ? tempInt : 0,
                    orderID = result.OrderID,
                    authCode = result.ProcessorAuthCode,
                    refCode = result.RefCode,
                    declineCode = result.DeclineCode,
                    declineMessage = result.DeclineMessage,
                    batchNumber = result.BatchNumber,
                    avsResult = result.AvsResult,
                    cvv2Result = result.Cvv2Result,
                    odometerReading = result.OdometerReading,
                    vehicleID = result.VehicleID,
                    purchaseDevSequenceNumber = result.PurchaseDevSequenceNumber,
                    optCashDiscount = result.OptCashDiscount,
                    surchargeFee = result.VantivServiceFee,
                    loyaltyNumber = result.LoyaltyNumber,
                    pointsBalance = result.PointsBalanceValue
                };

                // Splits on "|" and drops empty pieces, so "A||B|" becomes ["A", "B"]. An empty
                // value leaves redemptionType unset.
                if (!string.IsNullOrEmpty(result.RedemptionType))
                    DraviLioResponse.Response.receiptGroup1.redemptionType = result.RedemptionType?.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                
                // Loyalty point and dollar figures are copied only when above zero, so a zero or
                // negative value leaves the field at its default.
                if (result.PointsEarnedValue > 0)
                    DraviLioResponse.Response.receiptGroup1.pointsEarned = result.PointsEarnedValue;
                
                if (result.PointsRedeemedValue > 0)
                    DraviLioResponse.Response.receiptGroup1.pointsRedeemed = result.PointsRedeemedValue;

                if (result.PendingPointsValue > 0)
                    DraviLioResponse.Response.receiptGroup1.pendingPoints = result.PendingPointsValue;

                if (result.DollarBalanceValue > 0)
                    DraviLioResponse.Response.receiptGroup1.dollarBalance = result.DollarBalanceValue;

                // Cash discount and then surcharge each move the current amount into totalAmount
                // and subtract themselves from amount. Example: amount 100, optCashDiscount 3 and
                // surchargeFee 2 give amount 97, then totalAmount 97 and amount 95. With both set,
                // totalAmount therefore holds the already discounted figure.
                if (DraviLioResponse.Response.receiptGroup1.optCashDiscount > 0)
                {
                    DraviLioResponse.Response.receiptGroup1.totalAmount = DraviLioResponse.Response.receiptGroup1.amount;
                    DraviLioResponse.Response.receiptGroup1.amount = DraviLioResponse.Response.receiptGroup1.amount - DraviLioResponse.Response.receiptGroup1.optCashDiscount;
                }

                if(DraviLioResponse.Response.receiptGroup1.surchargeFee > 0)
                {
                    DraviLioResponse.Response.receiptGroup1.totalAmount = DraviLioResponse.Response.receiptGroup1.amount;
                    DraviLioResponse.Response.receiptGroup1.amount = DraviLioResponse.Response.receiptGroup1.amount - DraviLioResponse.Response.receiptGroup1.surchargeFee;
                }

                // When the processor gave no type for a terminal prompt, result.TransactionType's
                // string form, upper-cased, fills it in.
                if (result.TransactionType == TransactionTypes.TerminalPrompt && string.IsNullOrEmpty(DraviLioResponse.Response.receiptGroup1.transactionType))                
                    DraviLioResponse.Response.receiptGroup1.transactionType = result.TransactionType.ToString().ToUpper();

                // For a token lookup whose auth code contains "PROFILEDELETE", the code is split
                // on ':' and the first two parts replace transactionType and authCode.
                // "PROFILEDELETE:X1" gives "PROFILEDELETE" and "X1", and any further parts are
                // ignored. Text without a colon leaves both fields as set above.
                if(result.AuthCode.Contains("PROFILEDELETE") && result.TransactionType == TransactionTypes.TokenLookup)
                {
                    string[] tokenInfo = result.AuthCode.Split(':');
                    if(tokenInfo.Length > 1)
                    {
                        DraviLioResponse.Response.receiptGroup1.transactionType = tokenInfo[0];
                        DraviLioResponse.Response.receiptGroup1.authCode = tokenInfo[1];
                    }
                }

                // A new object discards anything an earlier SetJsonCreditAppResponse wrote. The
                // balances and creditLimit parse to 0 on failure, as above.
                DraviLioResponse.Response.additionalDetails = new AdditionalDetails
                {
                    duplicate = result.Duplicate,
                    expiration = result.Expiration,
                    token = result.Token,
                    last4digits = result.AccountNumberLast4,
                    partialApproval = result.Partial,
                    foodBalance = decimal.TryParse(result.FoodBalance, out decimal food) ? food : food,
                    cashBalance = decimal.TryParse(result.CashBalance, out decimal cash) ? cash : cash,
                    phone = result.Phone,
                    email = result.Email,
                    creditLimit = decimal.TryParse(result.CreditLimit, out decimal limit) ? limit : limit,
                    linkCode = result.LinkCode
                };
                
                if (!isCredit)
                    DraviLioResponse.Response.additionalDetails.message = result.Detail;
                else
                    DraviLioResponse.Response.additionalDetails.message = result.AuthCode;

                DraviLioResponse.Response.additionalDetails.payLinkStatus = result.PayLinkStatus;
                DraviLioResponse.Response.additionalDetails.authorizeLinkStatus = result.AuthorizeLinkStatus;
                DraviLioResponse.Response.additionalDetails.keyword = result.Keyword;
                DraviLioResponse.Response.additionalDetails.shortCode = result.Shortcode;

                if (!string.IsNullOrEmpty(result["PREAPPROVALEXPDATE"]))
                    DraviLioResponse.Response.additionalDetails.preApprovalExpDate = result["PREAPPROVALEXPDATE"];

                // This address object is always set, so additionalDetails passes the address part
                // of the SetResults check, which nests these values under "address".
                DraviLioResponse.Response.additionalDetails.address = new Request.Address
                {
                    address1 = result.Address1,
                    address2 = result.Address2,
                    city = result.City,
                    state = result.State,
                    zip = result.ZipCode
                };
                

                // rewardsAndOffers gets a one-item list only when a service product is present;
                // otherwise it keeps what a new AdditionalDetails starts with.
                if (result.ServiceProduct != null)
                {
                    DraviLioResponse.Response.additionalDetails.rewardsAndOffers = new List<Request.LoyaltyOffer>() {
                        new Request.LoyaltyOffer
                         {
                            name = result.ServiceProduct.Name,
                            description = result.ServiceProduct.Description,
                            pointValue = result.ServiceProduct.PointValue,
                            dollarValue = result.ServiceProduct.DollarValue
                        }
                    };
                }           
                

                // Each text arrives as one string with "[]" between lines, and empty pieces are
                // removed, so "a[]b[]" becomes ["a", "b"].
                DraviLioResponse.Response.receiptGroup3 = new ReceiptGroup3
                {
                    terms = result.Terms.Split(new string[] { "[]" }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                    loyalty = result.LoyaltyInfo.Split(new string[] { "[]" }, StringSplitOptions.RemoveEmptyEntries).ToList()
                };

                // Receipt lines collected before this call are dropped, and later additions land
                // in this fresh list.
                DraviLioResponse.Response.receiptGroup2 = new List<string>();               
            }

            /// <summary>
            /// Adds the credit outcome to the reply being built, only in JSON mode and only with a
            /// non-null result. It writes into receiptGroup1 when BALANCE is present and into
            /// receiptGroup3 when Terms is present, so SetJsonResult must already have created
            /// those objects.
            /// </summary>
            internal static void SetJsonCreditAppResponse(SecurePostResult result, IxtaNia.CreditFacility.CreditApplicationController _creditAppController)
            {
                if (!DraviLio.IsJson)
                    return;

                if (result == null)
                    return;

                decimal amountTemp = 0.0M;
                // The flag is set only after both guards pass, so a skipped call leaves it as it
                // was; only SetResults clears it.
                isCredit = true;

                // Without a controller, the block is built from the result alone:
                // confirmationNumber comes from the CONFIRMATIONNUMBER entry and no address or
                // contact is attached. The method returns before touching additionalDetails, so
                // its message stays as SetJsonResult left it.
                if (_creditAppController == null)
                {
                    DraviLioResponse.Response.creditApp = new CreditApp
                    {
                        result = result.Accepted ? "ACCEPTED" : "DECLINED",
                        detail = result.AuthCode,
                        cardNumber = string.IsNullOrEmpty(result["CARDNUMBER"]) ? string.Empty : result["CARDNUMBER"],
                        confirmationNumber = result["CONFIRMATIONNUMBER"],
                        creditLimit = decimal.TryParse(result.CreditLimit, out amountTemp) ? amountTemp : amountTemp
                    };

                    if (!string.IsNullOrEmpty(result["BALANCE"]))
                        DraviLioResponse.Response.receiptGroup1.balance = result["BALANCE"];

                    if (!string.IsNullOrEmpty(result.Terms))
                        DraviLioResponse.Response.receiptGroup3.terms = result.Terms.Split(new string[] { "[]" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    return;
                }

                _creditAppController.GetFieldValue(CreditAppFieldId.TOKEN);
                
                // Each field arrives as an object: null becomes an empty string through the checks
                // below, and any other value goes through ToString.
                object firstNameObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
                object lastNameObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);

                object resAddress1ObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
                object resAddress2ObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
                object resCityObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
                object resStateObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
                object resZipObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);

                object phoneObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
                object emailObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
                object businessPhoneObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
                object mobilePhoneObjValue = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE);

                string firstName = firstNameObjValue != null ? firstNameObjValue.ToString() : string.Empty;
                string lastName = lastNameObjValue != null ? lastNameObjValue.ToString() : string.Empty;

                string resAddress1 = resAddress1ObjValue != null ? resAddress1ObjValue.ToString() : string.Empty;
                string resAddress2 = resAddress2ObjValue != null ? resAddress2ObjValue.ToString() : string.Empty;
                string resCity = resCityObjValue != null ? resCityObjValue.ToString() : string.Empty;
                string resState = resStateObjValue != null ? resStateObjValue.ToString() : string.Empty;
                string resZip = resZipObjValue != null ? resZipObjValue.ToString() : string.Empty;

                string phone = phoneObjValue != null ? phoneObjValue.ToString() : string.Empty;
                string email = emailObjValue != null ? emailObjValue.ToString() : string.Empty;
                string businessPhone = businessPhoneObjValue != null ? businessPhoneObjValue.ToString() : string.Empty;
                string mobilePhone = mobilePhoneObjValue != null ? mobilePhoneObjValue.ToString() : string.Empty;

                // The result text is ACCEPTED or DECLINED, taken from result.Accepted.
                // confirmationNumber is blanked for Quasadex applications. SetResults flattens the
                // nested Address and Contact into "address" and "contact" under "creditapp".
                DraviLioResponse.Response.creditApp = new CreditApp
                {
                    result = result.Accepted ? "ACCEPTED" : "DECLINED",
                    detail = result.AuthCode,
                    cardNumber = string.IsNullOrEmpty(result["CARDNUMBER"]) ? string.Empty : result["CARDNUMBER"],
                    confirmationNumber = !CreditAppUtil.IsQuasadex(_creditAppController.LastApplicationApplied) ? result.ConfirmationNumber : string.Empty,
                    creditLimit = decimal.TryParse(result.CreditLimit, out amountTemp) ? amountTemp : amountTemp,
                    address = new Request.Address { address1 = resAddress1, address2 = resAddress2, city = resCity, state = resState, zip = resZip },
                    contact = new Request.Contact { firstName = firstName, lastname = lastName, email = email, businessPhone = businessPhone, mobilePhone = mobilePhone, phone= phone }
                };

                // Balance and terms override what SetJsonResult set, but only when the result
                // carries them; an empty Terms keeps the earlier list.
                if (!string.IsNullOrEmpty(result["BALANCE"]))
                    DraviLioResponse.Response.receiptGroup1.balance = result["BALANCE"];

                if (!string.IsNullOrEmpty(result.Terms))
                    DraviLioResponse.Response.receiptGroup3.terms = result.Terms.Split(new string[] { "[]" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                // Recreates additionalDetails if it is null, so the writes below always have an
                // object.
                if(DraviLioResponse.Response.additionalDetails == null)
                    DraviLioResponse.Response.additionalDetails = new AdditionalDetails();

                // Confirmation number is also withheld from additionalDetails for IsFenveto and IsQuasadex
                // applications.
                if (!string.IsNullOrEmpty(result["CONFIRMATIONNUMBER"]) && !CreditAppUtil.IsFenveto(_creditAppController.LastApplicationApplied) && !CreditAppUtil.IsQuasadex(_creditAppController.LastApplicationApplied))
                    DraviLioResponse.Response.additionalDetails.confirmationNumber = result["CONFIRMATIONNUMBER"];

                // The auth code replaces whatever message SetJsonResult stored, just as isCredit
                // makes later SetJsonResult calls do.
                DraviLioResponse.Response.additionalDetails.message = result.AuthCode;
            }
        }
}
