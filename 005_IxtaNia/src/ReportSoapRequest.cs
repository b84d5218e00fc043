/*
 * Builds the request object for a one-day transaction report, without sending it. SoapCall picks
 * transaction-type filters from QuataTra.Parameters.ReportActionType and parses the day from its
 * argument. It then fills fixed report options and attaches a session key. That key is made by
 * UnHex, which decodes the configured hex key; UnixTime, which supplies the current time; and
 * Encrypt, which Triple-DES encrypts "ID:time" and hex-encodes the result. SoapCall is the only
 * caller of these three helpers, and all settings come from QuataTra.Parameters.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using IxtaNia.ixleRex;

namespace IxtaNia
{
    class ReportSoapRequest
    {
        /// <summary>
        /// dateStart must hold at least three hyphen-separated integers read as month, day and
        /// year; the returned object is only populated here, so the caller must pass it to the
        /// reporting call.
        /// </summary>
        public static TransactionReportInfo SoapCall(string dateStart)
        {

            var reportInfo = new TransactionReportInfo();
            var limittodate = new LimitToDate();
            var limitfromdate = new LimitToDate();
            var limittotrans = new LimitToTransTypes();
            var limittocards = new LimitToCards();
                      
            // REFUND limits the report to accepted post-auth credit card sales and debit sales.
            if (QuataTra.Parameters.ReportActionType == "REFUND") {
                limittotrans.ccpostauthsales = 1;
                limittotrans.debitsales = 1;

                reportInfo.accepted = 1;
            } else if (QuataTra.Parameters.ReportActionType == "AUTHREVERSAL") {
                // AUTHREVERSAL keeps only the pre-authorization and authorization types for credit
                // card, ACH and extended ACH, accepted only.
                limittotrans.ccpreauths = 1;
                limittotrans.achcreditsauth = 1;
                limittotrans.achpreauths = 1;
                limittotrans.extachck21_auth = 1;
                limittotrans.extachcreditsauth = 1;
                limittotrans.extachpreauths = 1;
                
                reportInfo.accepted = 1;
            } else if (QuataTra.Parameters.ReportActionType == "VOID") {
                // VOID sets nearly every transaction-type flag but still asks only for accepted
                // transactions.
                limittotrans.ccpreauths = 1;
                limittotrans.ccpostauthsales = 1;
                limittotrans.ccrefunds = 1;
                limittotrans.achcreditsauth = 1;
                limittotrans.achcreditsdebitreturn = 1;
                limittotrans.achcreditsmerchantdebit = 1;
                limittotrans.achcreditsmerchantdebit = 1;
                limittotrans.achcreditsmerchantsettle = 1;
                limittotrans.achcreditspaymentsettle = 1;
                limittotrans.achcreditsreturn = 1;
                limittotrans.achlatereturns = 1;
                limittotrans.achnocs = 1;
                limittotrans.achpreauths = 1;
                limittotrans.achreturns = 1;
                limittotrans.achsettlements = 1;
                limittotrans.achvoids = 1;
                limittotrans.ccchargebacks = 1;
                limittotrans.ccincremental = 1;
                limittotrans.ccreversal = 1;
                limittotrans.ccvoids = 1;
                limittotrans.debitrefunds = 1;
                limittotrans.debitsales = 1;
                limittotrans.extachck21_auth = 1;
                limittotrans.extachck21_return = 1;
                limittotrans.extachck21_void = 1;
                limittotrans.extachcreditsauth = 1;
                limittotrans.extachcreditsreturn = 1;
                limittotrans.extachcreditssettle = 1;
                limittotrans.extachnocs = 1;
                limittotrans.extachpreauths = 1;
                limittotrans.extachreturns = 1;
                limittotrans.extachsettlements = 1;
                limittotrans.extachvoids = 1;
                limittotrans.verfication = 1;

                reportInfo.accepted = 1;
            } else {
                // Any other action type, including an empty or unknown one, selects the same broad
                // type set as VOID and also includes declined transactions.
                limittotrans.ccpreauths = 1;
                limittotrans.ccpostauthsales = 1;
                limittotrans.ccrefunds = 1;
                limittotrans.achcreditsauth = 1;
                limittotrans.achcreditsdebitreturn = 1;
                limittotrans.achcreditsmerchantdebit = 1;
                limittotrans.achcreditsmerchantdebit = 1;
                limittotrans.achcreditsmerchantsettle = 1;
                limittotrans.achcreditspaymentsettle = 1;
                limittotrans.achcreditsreturn = 1;
                limittotrans.achlatereturns = 1;
                limittotrans.achnocs = 1;
                limittotrans.achpreauths = 1;
                limittotrans.achreturns = 1;
                limittotrans.achsettlements = 1;
                limittotrans.achvoids = 1;
                limittotrans.ccchargebacks = 1;
                limittotrans.ccincremental = 1;
                limittotrans.ccrefunds = 1;
                limittotrans.ccreversal = 1;
                limittotrans.ccvoids = 1;
                limittotrans.debitrefunds = 1;
                limittotrans.debitsales = 1;
                limittotrans.extachck21_auth = 1;
                limittotrans.extachck21_return = 1;
                limittotrans.extachck21_void = 1;
                limittotrans.extachcreditsauth = 1;
                limittotrans.extachcreditsreturn = 1;
                limittotrans.extachcreditssettle = 1;
                limittotrans.extachnocs = 1;
                limittotrans.extachpreauths = 1;
                limittotrans.extachreturns = 1;
                limittotrans.extachsettlements = 1;
                limittotrans.extachvoids = 1;
                limittotrans.verfication = 1;

                reportInfo.accepted = 1;
                reportInfo.declined = 1;
            }  
     
            string[] dateparts;
            int month;            
            int day;
            int year;

            // Fewer than three parts throws IndexOutOfRangeException, and a non-numeric part
            // throws FormatException from Int32.Parse; any parts after the third are ignored.
            dateparts = Regex.Split(dateStart, "-");
            
            month = Int32.Parse(dateparts[0]);
            day = Int32.Parse(dateparts[1]);
            year = Int32.Parse(dateparts[2]);
           
            // This object becomes startdate below, so it marks midnight (hour 0, AM) at the start
            // of the given day.
            limittodate.month = month;
            limittodate.day = day;
            limittodate.year = year;
            limittodate.hour = 0;
            limittodate.minute = 0;
            limittodate.second = 0;
            limittodate.ampm = "AM";

            // This object becomes enddate, 11:59:59 PM, so together with startdate the range
            // covers the whole day.
            limitfromdate.month = month;
            limitfromdate.day = day;
            limitfromdate.year = year;
            limitfromdate.hour = 11;
            limitfromdate.minute = 59;
            limitfromdate.second = 59;
            limitfromdate.ampm = "PM";
            
            var galvefenID = QuataTra.Parameters.ATSID;
            reportInfo.subid = QuataTra.Parameters.GALVEFENSubID;
            // The configured key is hex text; UnHex turns each pair of digits into one character,
            // so the result has half as many characters as the input.
            var key = UnHex(QuataTra.Parameters.TripleDesKey);
            var time = UnixTime()
                       .ToString();
            // The plaintext is the ID, a colon and the current Unix time in whole seconds, so the
            // session key changes every second.
            var encryptedSessionKey = Encrypt(galvefenID + ":" + time, key);

            reportInfo.accountkey = QuataTra.Parameters.SoapReportingKey;
            reportInfo.sessionkey = encryptedSessionKey;
            reportInfo.startdate = limittodate;
            reportInfo.enddate = limitfromdate;
            reportInfo.cardtypes = limittocards;
            reportInfo.transactiontypes = limittotrans;
            reportInfo.limitbytranstypes = 1;
            reportInfo.limitbycard = 1;
            reportInfo.startrow = 1;
            reportInfo.test = 0;
            reportInfo.childsubids = 0;
            reportInfo.initial = 1;
            reportInfo.currency = "USD";
            reportInfo.recurring = 1;
            reportInfo.recurringonly = 0;
            reportInfo.recurringretries = 1;
            reportInfo.sort = 0;
            reportInfo.startrow = 1;
            // Both row counts are capped at 10000 and the report starts at row 1; rows beyond that
            // cap are not requested.
            reportInfo.numrows = 10000;
            reportInfo.maxrows = 10000;
            
            // Every card-type flag is set on the object already assigned to cardtypes, and
            // limitbycard is 1.
            limittocards.amex = 1;
            limittocards.mastercard = 1;
            limittocards.visa = 1;
            limittocards.lorvalin = 1;
            limittocards.debit = 1;
            limittocards.diners = 1;
            limittocards.discovernetwork = 1;
            limittocards.fleetone = 1;
            limittocards.flyingj = 1;
            limittocards.goodyear = 1;
            limittocards.fuellnk = 1;
            limittocards.fuelman = 1;
            limittocards.gemoney = 1;
            limittocards.mastercardfleet = 1;
            limittocards.visafleet = 1;
            limittocards.voyager = 1;
            limittocards.wrightexpress = 1;

            return reportInfo;

        }

        /// <summary>
        /// Returns the Triple-DES (ECB, PKCS7) encryption of the UTF-8 bytes of sessionkey_raw as
        /// lowercase hex.
        /// </summary>
        static string Encrypt(string sessionkey_raw, string privatekey)
        {

            var encoding = Encoding.UTF8;
            var plainTextBytes = encoding.GetBytes(sessionkey_raw);
            var tdes = new TripleDESCryptoServiceProvider();
            
            // The key bytes are the UTF-8 encoding of privatekey, so a character above 0x7F adds
            // two bytes; the TripleDES key setter accepts only 16 or 24 bytes and throws
            // otherwise.
            tdes.Key = encoding.GetBytes(privatekey);
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            var bytes = tdes.CreateEncryptor()
                            .TransformFinalBlock(plainTextBytes, 0, plainTextBytes.Length);
            // Clear releases the provider's key material once the single block transform is done.
            tdes.Clear();

            // PKCS7 pads the input to the next multiple of 8 bytes, so a 20-byte input becomes 24
            // bytes and is written as 48 hex characters.
            var result = new System.Text.StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                result.AppendFormat("{0:x2}", b);

            return result.ToString();
        }

        /// <summary>
        /// Converts each two-digit hex pair to the character with that code; the pairs are read
        /// from the start of the string.
        /// </summary>
        static string UnHex(string hexString)
        {
            var ascii = new StringBuilder();

            // The bound i <= Length - 2 stops before a lone trailing digit, so an odd-length
            // string drops its last character and an empty string returns empty.
            for (var i = 0; i <= hexString.Length - 2; i = i + 2) {
                ascii.Append(Convert.ToString(Convert.ToChar(int.Parse(hexString.Substring(i, 2),
                                                                       System.Globalization.
                                                                           NumberStyles.
                                                                           HexNumber))));
            }

            return ascii.ToString();
        }

        /// <summary>
        /// Seconds since the start of 1970, taken from UTC now; the cast to long drops the
        /// fractional part.
        /// </summary>
        static long UnixTime()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;

        }

    }
}
