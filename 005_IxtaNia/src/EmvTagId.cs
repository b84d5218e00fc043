/*
 * Defines integer identifiers for EMV card data tags and for extra reader and gateway parameters,
 * along with helpers that classify a tag id and convert between hex text, bytes and ASCII.
 * IsAsciiTag and IsSensitiveTag each answer with a switch over the constants, so any id not listed
 * in a switch yields false. Response codes are handled as short strings:
 * IsApprovedAuthResponseCode tests three approval codes, and GetErrorResponseMessage and
 * AuthResponseCodes turn codes into readable text. The class has only static members and holds no
 * mutable state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxtaNia
{
    class EmvTagId
    {
        #region ST EMV TagIDs
        /// <summary>
        /// ISO 8583 Bit 55 (DE55)
        /// ISO2 Bit 57 (DE57)
        /// </summary>
        /// 
        public const int APPLICATIONID                      = 0x4F;     /// ------ Y -------
        public const int APPLABEL                           = 0x50;     /// ------ Y -------

        public const int TRACK2EQUIV                        = 0x57;     /// ------ Y -------
        public const int PAN                                = 0x5A;     /// ------ Y -------

        public const int INTERCHANGEPROFILE                 = 0x82;     /// ------ Y -------
        public const int DEDICATEDFILENAME                  = 0x84;     /// ------ Y -------
        public const int TERMVERRESULTS                     = 0x95;     /// ------ Y -------

        public const int PINBLOCK                           = 0x99;     /// ------ Y -------
        public const int TERMINALTRANSDATE                  = 0x9A;     /// ------ Y -------
        public const int TRANSACTIONSTATUS                  = 0x9B;     /// ------ Y -------
        public const int CRYPTOTRANSTYPE                    = 0x9C;     /// ------ Y -------

        public const int CARDHOLDERNAME                     = 0x5F20;   /// ------ Y -------
        public const int LANGUAGEPREFERENCE                 = 0x5F2D;   /// ------ Y -------
        public const int PANSEQNUMBER                       = 0x5F34;   /// ------ Y -------
        public const int SECONDARYPINBLOCK                  = 0xC0B;    /// ------ Y -------

        public const int AMOUNTAUTHORIZED                   = 0x9F02;   /// ------ Y -------
        public const int AIDTERMINAL                        = 0x9F06;   /// ------ Y -------
        public const int APPUSAGECONTROL                    = 0x9F07;   /// ------ Y -------
        public const int TERMINALVERSIONNO                  = 0x9F09;   /// ------ Y -------
        public const int ISSUERACTIONDEFAULT                = 0x9F0D;   /// ------ Y -------
        public const int ISSUERACTIONDENIAL                 = 0x9F0E;   /// ------ Y -------
        public const int ISSUERACTIONONLINE                 = 0x9F0F;   /// ------ Y -------
        public const int ISSUERDATA                         = 0x9F10;   /// ------ Y -------
        public const int APPPREFERREDNAME                   = 0x9F12;   /// ------ Y -------
        public const int PINRETRYCOUNTER                    = 0x9F17;   /// ------ Y -------
        public const int TERMINALCOUNTRYCODE                = 0x9F1A;   /// ------ Y -------
        public const int TERMINALSERIALNUM                  = 0x9F1E;   /// ------ Y -------
        public const int CRYPTOGRAM                         = 0x9F26;   /// ------ Y -------
        public const int CRYPTOID                           = 0x9F27;   /// ------ Y -------
        public const int TERMINALCAPPROFILE                 = 0x9F33;   /// ------ Y -------
        public const int CVRESULTS                          = 0x9F34;   /// ------ Y -------
        public const int TERMINALTYPE                       = 0x9F35;   /// ------ Y -------
        public const int TRANSCOUNTER                       = 0x9F36;   /// ------ Y -------
        public const int RANDOMNUMBER                       = 0x9F37;   /// ------ Y -------
        public const int TRANSREFCURRENCYCODE               = 0x9F3C;   /// ------ Y -------
        public const int ADDITIONALTERMCAPABILTY            = 0x9F40;   /// ------ Y -------
        public const int TRANSSEQCOUNTER                    = 0x9F41;   /// ------ Y -------
        public const int ICCDYNAMICNUMBER                   = 0x9F4C;   /// ------ Y -------
        public const int TRANSCATCODE                       = 0x9F53;   /// ------ Y -------
        public const int ISSUERSCRIPTRESULT                 = 0x9F5B;   /// ------ Y -------
        public const int FORMFACTORINDICATOR                = 0x9F6E;   /// ------ Y -------
        public const int CUSTOMEREXCDATA                    = 0x9F7C;   /// ------ Y -------

        public const int TERMINAL_SERIAL_NUM                = 0xDF78;   /// ------ Y -------
        public const int EMV_KERNEL_VERSION                 = 0xDF79;   /// ------ Y -------

        // auth rsp code- Retval 138 is AUTHORIZATION_RESPONSE_CODE
        public const int AUTHORIZATIONRESPONSECODE          = 138;      /// ------ Y -------
        /// <summary>
        /// This value, AUTHORIZATIONRESPONSECODE above and ISSUERAUTHENTICATIONDATA below are
        /// written in decimal rather than hex: 138 is 0x8A, 113 is 0x71, 114 is 0x72 and 145 is
        /// 0x91, so they sit in the one-byte range like the hex constants.
        /// </summary>
        public const int ISSUERSCRIPTTEMPLATE1              = 113;      /// ST-MOD - Issuer Script 1 -------------------------------
        public const int ISSUERSCRIPTTEMPLATE2              = 114;      /// ST-MOD - Issuer Script 2 -------------------------------
        public const int ISSUERAUTHENTICATIONDATA           = 145;      /// ------ Y -------
        #endregion


        #region ST Extra Parameters for EMV
        public const int HOSTRESPONSEAVAILABLE              = 0x1004;
        public const int GATEWAY_CVM                        = 0xFF99;   ///Extra added

        public const int INGENICO_PIN_REQUIRED              = 0x1001;
        public const int INGENICO_EMV_SIGREQ                = 0x1002;
        public const int CONFRSPCODE                        = 0x1003;
        public const int INGENICO_OFFLINE_PIN_ENTRY         = 0x100F;
        public const int ERRORRESPONSECODE                  = 0x1010;
        public const int INGENICO_CARD_ENTRY_MODE           = 0x9001;
        public const int INGENICO_MASKED_PAN                = 0xFF1D;
        public const int INGENICO_ENC_TRACK1                = 0xFF1E;
        public const int INGENICO_ENC_TRACK2                = 0xFF1F;
        public const int INGENICO_ENC_TRACK3                = 0xFF21;

        /// <summary>
        /// These values are larger than 0xFFFF, so they can't equal any of the one- or two-byte ids
        /// declared above.
        /// </summary>
        public const int FM_SURCHARGE                       = 0xF1001;
        public const int FM_CONTACTLESS                     = 0xF1002;        

        /// <summary>
        /// Returns true only for the listed ids, whose values are handled as text; every other id,
        /// including unknown ones, gives false. PINBLOCK, INGENICO_MASKED_PAN and the three
        /// INGENICO_ENC_TRACK ids are also listed in IsSensitiveTag, so a tag can be both.
        /// </summary>
        public static bool IsAsciiTag(int tagId)
        {
            switch (tagId)
            {
                case APPLABEL:
                case AUTHORIZATIONRESPONSECODE:
                case PINBLOCK:
                case CARDHOLDERNAME:
                case LANGUAGEPREFERENCE:
                case CONFRSPCODE:
                case INGENICO_CARD_ENTRY_MODE:
                case APPPREFERREDNAME:
                case TERMINALSERIALNUM:
                case ERRORRESPONSECODE:
                case INGENICO_MASKED_PAN:
                case INGENICO_ENC_TRACK1:
                case INGENICO_ENC_TRACK2:
                case INGENICO_ENC_TRACK3:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for the ids listed below and false for everything else, so a newly added
        /// constant counts as not sensitive until it is added to this switch.
        /// </summary>
        public static bool IsSensitiveTag(int tagId)
        {
            switch (tagId)
            {
                case TRACK2EQUIV:
                case PAN:
                case PINBLOCK:
                case SECONDARYPINBLOCK:
                case CRYPTOGRAM:
                case CRYPTOID:
                case RANDOMNUMBER:
                case INGENICO_MASKED_PAN:
                case INGENICO_ENC_TRACK1:
                case INGENICO_ENC_TRACK2:
                case INGENICO_ENC_TRACK3:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares exactly and case-sensitively against the three codes that AuthResponseCodes
        /// describes as approvals; "05", "Z1", lowercase "y1" and null all give false.
        /// </summary>
        public static bool IsApprovedAuthResponseCode(string authResponseCode)
        {
            return (authResponseCode == "00" || authResponseCode == "Y1" || authResponseCode == "Y3");
        }

        /// <summary>
        /// Turns an error code into a sentence, accepting the code either bare or with an "EMV|"
        /// prefix. Codes with no case come back unchanged except for the removed prefix, and null
        /// or empty input is returned as it is. Example: "EMV|CAN" gives "Transaction cancelled."
        /// and "EMV|XYZ" gives "XYZ".
        /// </summary>
        public static string GetErrorResponseMessage(string strErrRspCode)
        {
            string strErrorDescription = strErrRspCode;

            // The null check protects StartsWith; the prefix is four characters long, which is why
            // Substring starts at 4.
            if (!string.IsNullOrEmpty(strErrorDescription) && strErrorDescription.StartsWith("EMV|"))
                strErrorDescription = strErrorDescription.Substring(4);

            switch (strErrorDescription)
            {
                case "ARSF": strErrorDescription = "Authorization Request Sent Failed."; break;
                case "ARRT": strErrorDescription = "Authorization Response Received Timeout."; break;
                case "CRSF": strErrorDescription = "Confirmation Response Sent Failed."; break;
                case "CAN": strErrorDescription = "Transaction cancelled."; break;
                case "CDIV": strErrorDescription = "Card Data Invalid."; break;
                case "CDIVN": strErrorDescription = "Card Data Invalid."; break;
                case "CABLK": strErrorDescription = "Card/Application Blocked."; break;
                case "T2CF": strErrorDescription = "Track 2 Consistency Check Failed."; break;
                case "FATAL": strErrorDescription = "Fatal Error."; break;
                case "UITMO": strErrorDescription = "User Interface Timeout."; break;
                case "CRPRE": strErrorDescription = "Card Removed Prematurely."; break;
                case "CNSUP": strErrorDescription = "Card Not Supported."; break;
                case "TPSF": strErrorDescription = "Transaction Preparation Sent Failed."; break;
                // These three codes are also keys in AuthResponseCodes, so authorization codes
                // passed here get a description as well.
                case "01": strErrorDescription = "Referral Requested by Issuer."; break;
                case "04": strErrorDescription = "Capture Card."; break;
                case "Z1": strErrorDescription = "Transaction Declined by Card."; break;
            }

            return strErrorDescription;
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits in order, so {0x0A, 0xFF} gives "0aff" and
        /// an empty array gives an empty string; a null array throws when Length is read.
        /// </summary>
        public static string ByteArrayToString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.AppendFormat("{0:x2}", b);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads two hex characters per byte without checking the input: "0AFF" gives {0x0A, 0xFF},
        /// a non-hex pair makes Convert.ToByte throw FormatException, and an odd length makes the
        /// last Substring throw ArgumentOutOfRangeException. HexStringToBytes returns null for
        /// those length cases instead.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int iNumberChars = hex.Length;
            byte[] bytes = new byte[iNumberChars / 2];
            for (int i = 0; i < iNumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Returns null instead of throwing for null, empty or odd-length input; otherwise each
        /// even index starts a two-digit pair, so "4142" gives {0x41, 0x42}. Digits may be upper or
        /// lower case, but a non-hex pair still throws FormatException.
        /// </summary>
        public static byte[] HexStringToBytes(string hex)
        {
            if (string.IsNullOrEmpty(hex))
                return null;

            if (hex.Length % 2 == 1)
                return null;

            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => System.Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Decodes hex pairs as ASCII bytes, so "4142" gives "AB". Null or empty input returns
        /// null; an odd-length string makes HexStringToBytes return null, which
        /// Encoding.ASCII.GetString rejects with ArgumentNullException.
        /// </summary>
        public static string HexStringToAsciiString(string hex)
        {
            if (string.IsNullOrEmpty(hex))
                return null;
             
            return Encoding.ASCII.GetString(HexStringToBytes(hex));
        }

        /// <summary>
        /// Reverses HexStringToAsciiString: "AB" gives "4142". The output digits are uppercase,
        /// unlike ByteArrayToString, and characters outside ASCII are encoded as '?' (0x3F) by the
        /// ASCII encoder.
        /// </summary>
        public static string StringToHexString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            byte[] asciiBytes = ASCIIEncoding.ASCII.GetBytes(value);
            // BitConverter.ToString separates bytes with dashes, as in "41-42", and those dashes
            // are removed here.
            string strHex = BitConverter.ToString(asciiBytes).Replace("-", "");
            return strHex;
        }
        #endregion

        #region ST Tag ID to XML/Description Mappings

        /// <summary>
        /// Maps a tag id to a name equal to its constant's name. Only some tags are included; PAN,
        /// TRACK2EQUIV, PINBLOCK and the extra parameters are among those left out, so an indexer
        /// lookup of such an id throws KeyNotFoundException. A duplicate key in this initializer
        /// would throw while the class is initialized, making every member of the class unusable.
        /// </summary>
        public static readonly Dictionary<int, string> TransactionEmvTags = new Dictionary<int, string>()
        {
            { APPLICATIONID, "APPLICATIONID" },
            { APPLABEL, "APPLABEL" },
            { INTERCHANGEPROFILE, "INTERCHANGEPROFILE" },
            { DEDICATEDFILENAME, "DEDICATEDFILENAME" },
            { TERMVERRESULTS, "TERMVERRESULTS" },
            { TERMINALTRANSDATE, "TERMINALTRANSDATE" },
            { TRANSACTIONSTATUS, "TRANSACTIONSTATUS" },
            { CRYPTOTRANSTYPE, "CRYPTOTRANSTYPE" },
            { CARDHOLDERNAME, "CARDHOLDERNAME" },
            { PANSEQNUMBER, "PANSEQNUMBER" },
            { LANGUAGEPREFERENCE, "LANGUAGEPREFERENCE" },
            { AIDTERMINAL, "AIDTERMINAL" },
            { APPUSAGECONTROL, "APPUSAGECONTROL" },
            { TERMINALVERSIONNO, "TERMINALVERSIONNO" },
            { ISSUERACTIONDEFAULT, "ISSUERACTIONDEFAULT" },
            { ISSUERACTIONDENIAL, "ISSUERACTIONDENIAL" },
            { ISSUERACTIONONLINE, "ISSUERACTIONONLINE" },
            { ISSUERDATA, "ISSUERDATA" },
            { TERMINALCOUNTRYCODE, "TERMINALCOUNTRYCODE" },
            { TERMINALSERIALNUM, "TERMINALSERIALNUM" },
            { CRYPTOGRAM, "CRYPTOGRAM" },
            { CRYPTOID, "CRYPTOID" },
            { TERMINALCAPPROFILE, "TERMINALCAPPROFILE" },
            { CVRESULTS, "CVRESULTS" },
            { TERMINALTYPE, "TERMINALTYPE" },
            { TRANSCOUNTER, "TRANSCOUNTER" },
            { RANDOMNUMBER, "RANDOMNUMBER" },
            { ADDITIONALTERMCAPABILTY, "ADDITIONALTERMCAPABILTY" },
            { TRANSSEQCOUNTER, "TRANSSEQCOUNTER" }
        };

        /// <summary>
        /// Keys are matched exactly and case-sensitively. "00", "Y1" and "Y3" are the codes
        /// IsApprovedAuthResponseCode accepts; the other entries describe declines, a referral or
        /// card capture.
        /// </summary>
        public static readonly Dictionary<string, string> AuthResponseCodes = new Dictionary<string, string>()
        {
            { "00", "Online Approval" },
            { "05", "Online Decline" },
            { "Y1", "Offline Approval" },
            { "Z1", "Offline Declined" },
            { "Y3", "Unable to go Online, Offline Approved" },
            { "Z3", "Unable to go Online, Offline Declined" },
            { "01", "Referral Requested by Issuer" },
            { "04", "Capture Card" }
        };
        #endregion
    }
}
