/*
 * Caches a single partial loyalty redemption in a temp file so that a later transaction can reuse
 * the same loyalty member. Save writes "order|digits-only phone|name|address1:memberId".
 * CheckForPartialMatch reads that back and returns the member id if any one of the four fields
 * matches the current parameters, and an empty string otherwise. Delete removes the file. Each
 * Save overwrites the only record.
 */
using System;
using System.IO;
using IxtaNia.Mobile.Loyalty;

namespace IxtaNia
{
    sealed class PartialRedeemFile
    {
        #region Properties
        /// <summary>
        /// Kept in the user's temp folder under a fixed name, so only one cached record exists at a
        /// time.
        /// </summary>
        private static string FILENAME { get { return Path.GetTempPath() + "1stMILELoyalty.txt"; } }
        //Use Merchant Order Num, Phone Num, Name and Address 1 for look-up
        #endregion

        public static string CheckForPartialMatch()
        {
            string loyaltyNumber = string.Empty;
            if (File.Exists(FILENAME))
            {
                try
                {
                    // The file must split into exactly two parts on ':'. A colon inside any saved
                    // field gives more parts, and then no match is returned.
                    string[] fileContents = File.ReadAllText(FILENAME).Split(':');
                    if (fileContents.Length == 2)
                    {
                        string[] cachedDetails = fileContents[0].Split('|');
                        if (cachedDetails.Length == 4) //FORMAT: "Merchant Order Num|Mobile Phone|Cardholder Name|Address 1"
                        {
                            // The phone is compared as digits only, the same way Save stores it.
                            // The name is first plus last, falling back to CCName when both are
                            // blank.
                            string mobilePhone = Validation.DigitsOnly(QuataTra.Parameters.MobilePhone);
                            string name = QuataTra.Parameters.FirstName + " " + QuataTra.Parameters.LastName;
                            name = (!string.IsNullOrEmpty(name.Replace(" ", ""))) ? name : QuataTra.Parameters.CCName;

                            // && binds tighter than ||, so the order-number test needs a non-empty
                            // order number. Any single one of the four matches is enough.
                            if (!string.IsNullOrEmpty(QuataTra.Parameters.MerchantOrderNumber) 
                                && cachedDetails[0] == QuataTra.Parameters.MerchantOrderNumber             //MOR Match
                                || (!string.IsNullOrEmpty(mobilePhone) && cachedDetails[1] == mobilePhone)      //Mobile Num Match
                                || (!string.IsNullOrEmpty(name) && cachedDetails[2] == name)                    //Name Match
                                || (!string.IsNullOrEmpty(QuataTra.Parameters.BillAddr1) && cachedDetails[3] == QuataTra.Parameters.BillAddr1))  //Addr1 Match
                            {
                                Logger.Log("PartialRedeemFile::CheckForPartialMatch: Partial redemption match found. Using existing loyalty member.");
                                loyaltyNumber = fileContents[1];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }

            return loyaltyNumber;
        }

        public static bool Save(string merchantOrderNumber, string address1, string accountName, LoyaltyResult loyaltyResult = null)
        {
            string serializedMessage = string.Empty;
            // With no loyalty result the message stays empty, which leads to the warning and a
            // false return. A null account name is written as empty.
            if (loyaltyResult != null)
                serializedMessage = merchantOrderNumber + "|" + Validation.DigitsOnly(loyaltyResult.MobilePhone) + "|" + (accountName ?? string.Empty) + "|" + address1 + ":" + loyaltyResult.MemberId;

            bool result = false;
            if (!string.IsNullOrEmpty(serializedMessage))
            {
                try
                {
                    // Overwrites any earlier record.
                    File.WriteAllText(FILENAME, serializedMessage);
                    Logger.Log("PartialRedeemFile::Save: Caching details of a partial loyalty redemption.");
                    result = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    result = false;
                }
            }
            else
            {
                Logger.Warning("PartialRedeemFile::Save: Failed to log partial redemption - No Loyalty Redemption details found!");
                return false;
            }

            return result;
        }

        /// <summary>
        /// A missing file is not an error. Failures are logged and not thrown.
        /// </summary>
        public static void Delete()
        {
            try
            {
                if (File.Exists(FILENAME))
                {
                    File.Delete(FILENAME);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}
