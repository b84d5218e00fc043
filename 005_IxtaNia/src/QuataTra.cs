/*
 * Holds one set of payment, display and device parameters in a string-keyed dictionary of boxed
 * values, and exposes it through validating properties on a single shared instance. Parse rebuilds
 * that dictionary on each call. It first seeds defaults from DalvoNo.Settings, then splits a
 * slash-delimited list of KEY:value pairs and routes each recognised key through the matching
 * property setter. Last, it applies cross-field rules such as the AVS ranges, token removal and
 * the credential fallback. Setters trim, clamp, reformat or reject their input, and several of
 * them write more than one key, so the order of pairs in the input can change the result. Getters
 * read the dictionary through typed helpers that return a default when a key is absent.
 */
namespace IxtaNia
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Net;
    using System.Text.RegularExpressions;
    using IxtaNia.CreditFacility;
    using IxtaNia.Mobile;
    using IxtaNia.Mobile.Loyalty;

    /// <summary>
    /// Holds the GALVEFEN parameters
    /// </summary>
    internal sealed class QuataTra
    {
        #region Nested Types

        #region AVS/CVV Override Constants

        /// <summary>
        /// AVS/CVV Override Settings - The AVS and CVV Override minutes settings minimum value.
        /// </summary>
        private const int AVS_CVV_MIN_OVERRIDE_MINUTES = 1;

        /// <summary>
        /// CVV Override Settings - The AVS and CVV Override minutes settings maximum value.
        /// </summary>
        private const int AVS_CVV_MAX_OVERRIDE_MINUTES = 5;

        #endregion

        #region Constants

        /// <summary>
        /// Maximum number of signature annotations allowed.
        /// </summary>
        private const int MAX_SIG_ANNOTATIONS = 4;

        #region ReturnImageEncoding

        /// <summary>
        /// return image encoding = BASE64
        /// </summary>
        public const string ReturnImageEncoding_Base64 = "Base64";

        /// <summary>
        /// return image encoding = BINHEX
        /// </summary>
        public const string ReturnImageEncoding_BinHex = "BinHex";

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// The singleton instance of this parameter class
        /// </summary>
        public static QuataTra Parameters
        {
            // Returns the object built by the static readonly initializer at the end of the class.
            // The constructor is private and that initializer is the only place that calls it, so
            // Parse's own reads and writes through Parameters act on the same object as this.
            get { return instance; }
        }

        /// <summary>
        /// Image formats
        /// </summary>
        /// <remarks>
        /// Move this object to an initialization function if new image formats are added.
        /// </remarks>
        private static Dictionary<string, ImageFormat> ValidImageFormats;

        /// <summary>
        /// The constructor for this class
        /// </summary>
        private QuataTra()
        {
            // The table is static but filled in the instance constructor. That constructor runs
            // once, for the singleton, so the table is filled once. The initial capacity of 9
            // matches the nine entries added below.
            ValidImageFormats = new Dictionary<string, ImageFormat>(9);

            // Keys are lower-case extensions. Both jpg and jpeg, and both tif and tiff, map to one
            // shared ImageFormat, so nine keys lead to seven formats.
            ValidImageFormats.Add("bmp", ImageFormat.Bmp);
            ValidImageFormats.Add("emf", ImageFormat.Emf);
            ValidImageFormats.Add("gif", ImageFormat.Gif);
            ValidImageFormats.Add("jpeg", ImageFormat.Jpeg);
            ValidImageFormats.Add("jpg", ImageFormat.Jpeg);
            ValidImageFormats.Add("png", ImageFormat.Png);
            ValidImageFormats.Add("tif", ImageFormat.Tiff);
            ValidImageFormats.Add("tiff", ImageFormat.Tiff);
            ValidImageFormats.Add("wmf", ImageFormat.Wmf);

            // Starts empty. Parse replaces this dictionary with a new one on every call, so values
            // do not carry over from one parse to the next. The exceptions are the auto-properties
            // LeaseNumber, LoyaltyPartial and TaxAmountProvided, which live outside the
            // dictionary.
            m_Parameters = new Dictionary<string, object>();
        }

        /// <summary>
        /// Holds the name-value pair collection of this parameter object
        /// </summary>
        private Dictionary<string, object> m_Parameters;

        /// <summary>
        /// Returns the exact string last passed to Parse. Parse stores it before it swaps doubled
        /// slashes and cuts out invoice data, and it makes those changes only on its local copy.
        /// </summary>
        internal string InputString
        {
            get { return m_strInput; }
        }

        /// <summary>
        /// Holds the raw input string provided by SecurePost that was used to instantiate this object.
        /// </summary>
        private string m_strInput;

        public string ATSID
        {
            get { return this["ATSID"]; }
            // Only a value that is five characters long after trimming and upper-casing is stored.
            // For example ' ab12c ' becomes 'AB12C', while 'AB12' or 'AB12CD' leave ATSID empty.
            // An empty ATSID later makes Parse restore the credentials from settings.
            set
            {
                // The sub id is cleared whenever the account id is set. The caller must set
                // GALVEFENSubID afterwards if it should be kept.
                this["ATSID"] = string.Empty;
                this["GALVEFENSubID"] = string.Empty;
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Trim().ToUpper();
                    if (value.Length == 5)
                    {
                        this["ATSID"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sub id for the store
        /// </summary>
        public string GALVEFENSubID
        {
            get { return this["GALVEFENSubID"]; }
            // Uses the same five-character rule as ATSID but has no side effects. A value of any
            // other length clears the sub id instead of keeping the previous one.
            set
            {
                this["GALVEFENSubID"] = string.Empty;
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Trim().ToUpper();
                    if (value.Length == 5)
                    {
                        this["GALVEFENSubID"] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Combines the ATSID and the GALVEFENSubID for display on the receipt with a hyphen between them.
        /// </summary>
        public string ATSID_GALVEFENSubID
        {
            // For example, ATSID 'AB12C' with sub id 'XY34Z' gives 'AB12C - XY34Z'. With no sub id
            // the result is just 'AB12C', and when both are empty the result is empty.
            get
            {
                if (!string.IsNullOrEmpty(this.GALVEFENSubID))
                {
                    return this.ATSID + " - " + this.GALVEFENSubID;
                }
                else
                {
                    return this.ATSID;
                }
            }
        }

        /// <summary>
        /// MerchantPIN, TripleDesKey and SoapReportingKey follow one pattern. The key is blanked
        /// first, then non-empty input is trimmed and stored. So null or empty input always leaves
        /// an empty string, never the previous value.
        /// </summary>
        public string MerchantPIN
        {
            get { return this["MerchantPIN"]; }
            set
            {
                this["MerchantPIN"] = string.Empty;
                if (!string.IsNullOrEmpty(value))
                {
                    this["MerchantPIN"] = value.Trim();
                }
            }
        }
        public string TripleDesKey
        {
            get { return this["TripleDesKey"]; }
            set
            {
                this["TripleDesKey"] = string.Empty;
                if (!string.IsNullOrEmpty(value))
                {
                    this["TripleDesKey"] = value.Trim();
                }
            }
        }
        public string SoapReportingKey
        {
            get { return this["SoapReportingKey"]; }
            set
            {
                this["SoapReportingKey"] = string.Empty;
                if (!string.IsNullOrEmpty(value))
                {
                    this["SoapReportingKey"] = value.Trim();
                }
            }
        }

        /// <summary>
        /// Represents the URL to which the POST is submitted.
        /// </summary>
        public string URL
        {
            get { return this["URL"]; }
            set
            {
                // Null or empty input skips normalisation and is stored as given, which lets a
                // caller clear the URL.
                if (!string.IsNullOrEmpty(value))
                {
                    // Only the presence of '://' is checked. A value that already names any scheme
                    // keeps that scheme and is not rewritten to https.
                    if (!value.Contains("://"))
                    {
                        // the assumed scheme is https
                        value = "https://" + value;
                    }

                    try
                    {
                        // If the text cannot be parsed as an absolute Uri, the constructor throws
                        // and the catch stores null. An https value is replaced by Uri.ToString(),
                        // so a bare host gains a trailing slash. Other schemes such as http are
                        // stored exactly as typed.
                        Uri uriAddress = new Uri(value);
                        if (uriAddress.Scheme == Uri.UriSchemeHttps)
                        {
                            value = uriAddress.ToString();
                        }
                    }
                    catch (Exception)
                    {
                        value = null;
                    }
                }

                this["URL"] = value;
            }
        }

        /// <summary>
        /// This field is passed down to secure post and used to determine a timeout 
        /// for the success dialog box after auto-printing the receipt.
        /// </summary>
        public short AcceptedDialogTimeout
        {
            get
            {
                // Reads 0 when the key was never set. Parse does not seed this value from
                // settings, so only an ACCEPTEDDIALOGTIMEOUT pair or a direct assignment changes
                // it.
                return AsShort("AcceptedDialogTimeout");
            }
            set
            {
                // The value is clamped to 0..28800. Parse feeds it through ParseShort, which
                // returns 0 for text that is not a valid short. So '40000', which is above the
                // short range, ends as 0 rather than 28800.
                SetShort("AcceptedDialogTimeout", value, 0, 28800);  // 28800 seconds is equal to 8 hours
            }
        }

        /// <summary>
        /// This is a new field that supplies the sort order when sending a photo to POS (DUP)
        /// </summary>
        public string AccountName
        {
            get { return this["AccountName"]; }
            set
            {
                // The raw input and a limit of 64 go to Validation.EnforceLength. Most free-text
                // fields below repeat this pattern with their own limits and do no other checks.
                this["AccountName"] = Validation.EnforceLength(value, 64);
            }
        }

        public string ACHMethod
        {
            get { return this["ACHMethod"]; }
            set
            {
                //
                // default (if no match occurs below)
                //
                this["ACHMethod"] = "ACH";

                //
                // validate value
                //
                if (!string.IsNullOrEmpty(value))
                {
                    // Spaces are removed and the text is upper-cased before matching. For example
                    // 'Check 21' becomes 'CHECK21', which maps to Check21.
                    string strVal = value.Replace(" ", string.Empty).ToUpper();
                    // Longer text that only begins with CHECKG or PAPERG is cut to that prefix.
                    // For example 'Check Guarantee Plus' becomes 'CHECKGUARANTEEPLUS', then
                    // 'CHECKG', and maps to CheckGuarantee. 'CHECK21' is also longer than six, but
                    // its prefix 'CHECK2' matches neither case, so it passes through whole.
                    if (strVal.Length > 6)
                    {
                        string strTest = strVal.Substring(0, 6);
                        switch (strTest)
                        {
                            case "CHECKG":
                                strVal = "CHECKG";
                                break;
                            case "PAPERG":
                                strVal = "PAPERG";
                                break;
                        }
                    }
                    // Any spelling not listed here, and empty input, leaves the 'ACH' written
                    // above. So after any assignment the field holds one of five values: ACH,
                    // ExtACH, Check21, PaperGuarantee or CheckGuarantee.
                    switch (strVal)
                    {
                        case "EXTACH":
                        case "EXT":
                            this["ACHMethod"] = "ExtACH";
                            break;
                        case "CK21":
                        case "CHECK21":
                            this["ACHMethod"] = "Check21";
                            break;
                        case "PAPERGUARANTEE":
                        case "PAPERG":
                            this["ACHMethod"] = "PaperGuarantee";
                            break;
                        case "CHECKGUARANTEE":
                        case "CHECKG":
                            this["ACHMethod"] = "CheckGuarantee";
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Optional input that is the threshold amount 
        /// at which GALVEFEN requires the driver license number 
        /// while processing a personal check
        /// </summary>
        public decimal ACHDLNumReqThreshold
        {
            // Reads -1 when the key was never set. The setter turns any negative value into -1 and
            // stores zero or positive amounts as they are, so -1 is the one marker for "no
            // threshold". Note that Parse's ParseDecimal gives 0, not -1, for unparsable text.
            get { return AsDecimal("ACHDLNumReqThreshold", -1M); }
            set { m_Parameters["ACHDLNumReqThreshold"] = (value >= 0 ? value : -1M); }
        }

        public string ACHTerminalCity
        {
            get { return this["ACHTerminalCity"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The city is upper-cased and passed to EnforceLength with a limit of 4. Empty
                    // input is ignored, so the settings default assigned at the start of Parse
                    // survives an empty TERMINALCITY pair.
                    this["ACHTerminalCity"] = Validation.EnforceLength(value.ToUpper(), 4);
                }
            }
        }

        public string ACHTerminalState
        {
            get { return this["ACHTerminalState"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The state code is upper-cased and passed to EnforceLength with a limit of 2.
                    // Empty input keeps the existing value, as with ACHTerminalCity.
                    this["ACHTerminalState"] = Validation.EnforceLength(value.ToUpper(), 2);
                }
            }
        }

        public bool ACHVerification
        {
            // Unlike ACHVerificationEnabled, this flag gets no settings default in Parse. It reads
            // false unless a VERIFICATION pair with a recognised first letter sets it.
            get { return AsBool("ACHVerification"); }
            set { m_Parameters["ACHVerification"] = value; }
        }

        /// <summary>
        /// Controls whether ACH verification is enabled or not
        /// </summary>
        public bool ACHVerificationEnabled
        {
            get { return AsBool("ACHVerificationEnabled"); }
            set { m_Parameters["ACHVerificationEnabled"] = value; }
        }

        public string AccountNumber
        {
            get { return this["AccountNumber"]; }
            set
            {
                // Non-empty input goes through Validation.DigitsOnly; null or empty is stored as
                // given. A MICR line that parses successfully also writes this field through this
                // setter.
                if (!string.IsNullOrEmpty(value))
                {
                    value = Validation.DigitsOnly(value);
                }
                this["AccountNumber"] = value;
            }
        }

        public string AccountType
        {
            get { return this["AccountType"]; }
            set
            {
                // Any value starting with 'S' or 's' becomes 'Saving'. Everything else, including
                // null, becomes 'Checking', so the stored value is always one of those two words.
                string s = "Checking";
                if (!string.IsNullOrEmpty(value) && value.StartsWith("S", StringComparison.OrdinalIgnoreCase))
                {
                    s = "Saving";
                }

                this["AccountType"] = s;
            }
        }

        public bool AcknowledgeVerbalAuth
        {
            get { return AsBool("AcknowledgeVerbalAuth"); }
            set { m_Parameters["AcknowledgeVerbalAuth"] = value; }
        }

        public string Action
        {
            get { return this["Action"]; }
            set
            {
                // Empty input stores null, which the string indexer later reads back as ''. Any
                // other value is trimmed and upper-cased, so ' void ' is stored as 'VOID'.
                this["Action"] = string.IsNullOrEmpty(value) ? null : value.Trim().ToUpper();
            }
        }

        /// <summary>
        /// Plain boolean flags like this one are stored boxed and read through AsBool, which gives
        /// false when the key is absent. Parse sets them through ParseBool on the value's first
        /// character, so 'Yes', 'true' and '1' all turn them on.
        /// </summary>
        public bool AllowAccountLookup
        {
            get { return AsBool("AllowAccountLookup"); }
            set { m_Parameters["AllowAccountLookup"] = value; }
        }

        public bool AllowPartialQUASADEX
        {
            get { return AsBool("AllowPartialQUASADEX"); }
            set { m_Parameters["AllowPartialQUASADEX"] = value; }
        }

        public bool AllowTokenization
        {
            // Also decides the fate of Token: when this flag is false at the end of Parse, any
            // token that came with the input is removed.
            get { return AsBool("AllowTokenization"); }
            set { m_Parameters["AllowTokenization"] = value; }
        }

        public bool ApplyForCredit3
        {
            get { return AsBool("ApplyForCredit3"); }
            set { m_Parameters["ApplyForCredit3"] = value; }
        }

        public decimal Amount
        {
            get { return AsDecimal("Amount"); }
            // Math.Max with 0 turns a negative amount into 0, and the result is still a decimal,
            // which is the type AsDecimal unboxes. A MICR line that carries a parseable amount
            // also sets this field.
            set { m_Parameters["Amount"] = Math.Max(0, value); }
        }

        public decimal AmountToFinance
        {
            get { return AsDecimal("AmountToFinance"); }
            // Negative amounts are stored as 0, as with Amount.
            set { m_Parameters["AmountToFinance"] = Math.Max(0, value); }
        }

        public string AssociateId
        {
            get { return this["AssociateId"]; }
            set
            {
                this["AssociateId"] = Validation.EnforceLength(value, 64);
            }
        }

        public bool AttachFGWnd
        {
            // Parse gives this flag no settings default, so it is on only when an ATTACHFGWND pair
            // says so.
            get { return AsBool("AttachFGWnd"); }
            set { m_Parameters["AttachFGWnd"] = value; }
        }

        /// <summary>
        /// This field is passed down to secure post.
        /// If this field is set to true then securepost 
        /// will automatically print the receipt on posting 
        /// instead of displaying the print receipt button 
        /// on the secure post screen
        /// </summary>
        public bool AutoPrintReceipt
        {
            get { return AsBool("AutoPrintReceipt"); }
            set { m_Parameters["AutoPrintReceipt"] = value; }
        }

        public bool AutoPrintTerms
        {
            get { return AsBool("AutoPrintTerms"); }
            set { m_Parameters["AutoPrintTerms"] = value; }
        }

        public string AutoPrintTermsPrinter
        {
            get { return this["AutoPrintTermsPrinter"]; }
            set
            {
                // Null or empty input is ignored. Once a printer name is stored, only another
                // non-empty name can replace it until the next Parse starts over.
                if (!string.IsNullOrEmpty(value))
                {
                    m_Parameters["AutoPrintTermsPrinter"] = value;
                }
            }
        }

        public string BillingAccountNumber
        {
            get { return this["BillingAccountNumber"]; }
            set
            {
                this["BillingAccountNumber"] = Validation.EnforceLength(value, 64);
            }
        }
        /// <summary>
        /// The billing name and address fields around here only pass through EnforceLength with a
        /// limit of 64. They check no format and do not change case.
        /// </summary>
        public string BillAddr1
        {
            get { return this["BillAddr1"]; }
            set
            {
                this["BillAddr1"] = Validation.EnforceLength(value, 64);
            }
        }
        public string BillAddr2
        {
            get { return this["BillAddr2"]; }
            set
            {
                this["BillAddr2"] = Validation.EnforceLength(value, 64);
            }
        }
        public string BillCity
        {
            get { return this["BillCity"]; }
            set
            {
                this["BillCity"] = Validation.EnforceLength(value, 64);
            }
        }
        public string BillHouseNumber
        {
            get { return this["BillHouseNumber"]; }
            set
            {
                this["BillHouseNumber"] = Validation.EnforceLength(value, 64);
            }
        }
        public string BillStreet
        {
            get { return this["BillStreet"]; }
            set
            {
                this["BillStreet"] = Validation.EnforceLength(value, 64);
            }
        }
        /// <summary>
        /// US states are always 2 character long
        /// </summary>
        public string BillState
        {
            get { return this["BillState"]; }
            set
            {
                // The setter does not change case. Parse upper-cases the STATE value before
                // assigning it here, so input from the parameter string arrives in upper case.
                this["BillState"] = Validation.EnforceLength(value, 2);
            }
        }
        public string BillZip
        {
            get { return this["BillZip"]; }
            set
            {
                value = Validation.EnforceLength(value, 16);
                // A dashed ZIP+4 such as '12345-6789' is kept whole, and its last four digits are
                // copied to BillZip4. The length check of 10 makes the unanchored pattern act as
                // an exact match.
                if (value.Length == 10 &&
                    Regex.IsMatch(value, @"\d{5}-\d{4}"))
                {
                    BillZip4 = value.Substring(6);
                }
                else if (value.Length == 9 && Validation.IsDigitsOnly(value))
                {
                    // Nine bare digits such as '123456789' are split. BillZip4 gets '6789', and
                    // the stored ZIP becomes '12345-6789'.
                    BillZip4 = value.Substring(5);
                    value = value.Substring(0, 5) + '-' + BillZip4;
                }
                else if (value.Length > 0 && value[value.Length-1] == '-')
                {
                    // A trailing hyphen with nothing after it, as in '12345-', is removed, leaving
                    // '12345'. Values of other shapes are stored as EnforceLength returned them.
                    value = value.Substring(0, value.Length-1);
                }
                // This setter writes BillZip4 itself, so the order of pairs matters. A ZIP4 pair
                // that comes before a ZIP carrying an extension is overwritten, while one that
                // comes after it wins.
                this["BillZip"] = value;
            }
        }
        public string BillZip4
        {
            get { return this["BillZip4"]; }
            set
            {
                // Non-empty input goes through DigitsOnly and must then be exactly four characters
                // long, otherwise it is stored as ''. So '678' gives '', and null or empty is
                // stored as given.
                if (!string.IsNullOrEmpty(value))
                {
                    value = Validation.DigitsOnly(value);
                    if (value.Length != 4)
                    {
                        value = string.Empty;
                    }
                }
                this["BillZip4"] = value;
            }
        }
        public string BusinessPhone
        {
            get { return this["BusinessPhone"]; }
            // Formatting is done in SetPhone. Ten digits become a dashed three-three-four form;
            // any other input is kept as typed.
            set { SetPhone("BusinessPhone", value); }
        }

        [Obsolete("LORVALIN requires email or print (1.5.30).")]
        public bool BypassLORVALINTermsPrinting
        {
            // The getter returns false regardless of what the setter stored. Parse still writes
            // both the settings value and any BYPASSCFNATERMSPRINTING pair under this key.
            get { return false; }
            set { m_Parameters["BypassLORVALINTermsPrinting"] = value; }
        }

        public bool CardPresentDefault
        {
            get { return AsBool("CardPresentDefault"); }
            set { m_Parameters["CardPresentDefault"] = value; }
        }
        public string CardholderRefNum
        {
            get { return this["CardholderRefNum"]; }
            set
            {
                this["CardholderRefNum"] = Validation.EnforceLength(value, 17);
            }
        }
        public string CardReader
        {
            get { return this["CardReader"]; }
            set
            {
                // A new CardReaderMgr is created on every assignment. ValidateHardwareSelection
                // must assign its out argument, so the current value read into strPreferred is
                // replaced before use. Only a true result stores the preferred name. A false
                // result leaves the previously stored reader, or no key at all right after Parse
                // resets the dictionary.
                CardReaderMgr hardwareMgr = new CardReaderMgr();

                string strPreferred = this["CardReader"];

                if (hardwareMgr.ValidateHardwareSelection(value, out strPreferred))
                {
                    this["CardReader"] = strPreferred;
                }
            }
        }
        public decimal CashbackAmount
        {
            get { return AsDecimal("CashbackAmount"); }
            // Negative cashback is stored as 0. Both CASHBACK and CASHBACKAMOUNT keys reach this
            // setter through ParseDecimal, so unparsable text becomes 0.
            set { m_Parameters["CashbackAmount"] = Math.Max(0, value); }
        }

        public string CCName
        {
            get { return this["CCName"]; }
            set
            {
                this["CCName"] = Validation.EnforceLength(value, 64);
            }
        }

        public string CCNumber
        {
            get { return this["CCNumber"]; }
            set
            {
                // Unlike AccountNumber, this field passes even null or empty input to DigitsOnly,
                // so that method's handling of those values decides what is stored.
                this["CCNumber"] = Validation.DigitsOnly(value);
            }
        }

        public string CCType
        {
            get { return this["CCType"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The CreditAppUtil checks run first and in this order, so input that several
                    // checks would match takes the first name listed. Both the Drive Card check
                    // and the Goodyear check map to 'Goodyear'.
                    if (CreditAppUtil.IsRalnetra(value))
                    {
                        value = "Ralnetra";
                    }
                    else if (CreditAppUtil.IsFenveto(value))
                    {
                        value = "JalnoLio Finance";
                    }
                    else if (CreditAppUtil.IsQuasadex(value))
                    {
                        value = "QUASADEX";
                    }
                    else if (CreditAppUtil.IsCydetec(value))
                    {
                        value = "Cydetec Retail Credit";
                    }
                    else if (CreditAppUtil.IsGenesis(value))
                    {
                        value = "Genesis Credit";
                    }
                    else if (CreditAppUtil.IsLORVALIN(value))
                    {
                        value = "LORVALIN";
                    }
                    else if (CreditAppUtil.IsSynchrony(value))
                    {
                        value = "NorleTra";
                    }
                    else if (CreditAppUtil.IsDriveCard(value) || CreditAppUtil.IsGoodyear(value))
                    {
                        value = "Goodyear";
                    }
                    else if (CreditAppUtil.IsServiceCentral(value))
                    {
                        value = "Service Central";
                    }
                    else if (CreditAppUtil.IsComenityCapital(value))
                    {
                        value = "ComenityCapital";
                    }
                    else {
                        // The fallback looks only at the first one or two upper-cased letters.
                        // 'DE…' is Debit, any other 'D…' is Discover, and A, F, M and V map to
                        // card names, so 'visa' becomes 'Visa' when no check above matched. Other
                        // leading letters keep the input exactly as passed, not upper-cased.
                        string s = value.ToUpper();
                        char ch0 = s[0];
                        char ch1 = '\0';
                        if (s.Length > 1)
                        {
                            ch1 = s[1];
                        }
                        switch (ch0)
                        {
                            case 'A':
                                value = "American Express";
                                break;
                            case 'D':
                                if (ch1 == 'E')
                                {
                                    value = "Debit";
                                }
                                else
                                {
                                    value = "Discover";
                                }
                                break;
                            case 'F':
                                value = "Fleet Card";
                                break;
                            case 'M':
                                value = "MasterCard";
                                break;
                            case 'V':
                                value = "Visa";
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Null or empty input skips all mapping and is stored unchanged.
                this["CCType"] = value;
            }
        }
        public bool CenterScreen
        {
            get { return AsBool("CenterScreen"); }
            set { m_Parameters["CenterScreen"] = value; }
        }
        public string ChargeDescriptor
        {
            get { return this["ChargeDescriptor"]; }
            set
            {
                this["ChargeDescriptor"] = Validation.EnforceLength(value, 40);
            }
        }

        public short CheckForUpdateInterval
        {
            // Reads 7 when the key was never set. Writes are clamped to 1..99, so the 0 that
            // ParseShort returns for bad text becomes 1, and 150 becomes 99.
            get { return AsShort("CheckForUpdateInterval", 7); }
            set 
            {
                SetShort("CheckForUpdateInterval", value, 1, 99);
            }
        }
        public bool CheckForUpdates
        {
            // Defaults to true when absent, while most other flags read false. Parse also forces
            // it false at the end for immediate REFUND, VOID and POSTAUTH transactions.
            get { return AsBool("CheckForUpdates", true); }
            set { m_Parameters["CheckForUpdates"] = value; }
        }
        public string CheckingAccountType
        {
            get { return this["CheckingAccountType"]; }
            set
            {
                // Input starting with 'B' or 'b' gives 'B'. Every other value, including empty,
                // gives 'P', so the field is always one of those two letters.
                string s = "P";
                if (!string.IsNullOrEmpty(value) && value.StartsWith("B", StringComparison.OrdinalIgnoreCase))
                {
                    s = "B";
                }
                this["CheckingAccountType"] = s;
            }
        }
        public string CheckNumber
        {
            get { return this["CheckNumber"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Non-empty input goes through DigitsOnly. A successful MICR parse also
                    // assigns this field, so whichever of CHECKNUMBER and MICR comes later in the
                    // input wins.
                    value = Validation.DigitsOnly(value);
                }
                this["CheckNumber"] = value;
            }
        }
        public string CheckScanner
        {
            get { return this["CheckScanner"]; }
            set
            {
                // Uses the same validation pattern as CardReader, with CheckScannerMgr deciding
                // whether the selection is accepted and which name to store.
                CheckScannerMgr hardwareMgr = new CheckScannerMgr();

                string strPreferred = this["CheckScanner"];

                if (hardwareMgr.ValidateHardwareSelection(value, out strPreferred))
                {
                    this["CheckScanner"] = strPreferred;
                }
            }
        }
        public decimal ClinicAmount
        {
            get { return AsDecimal("ClinicAmount"); }
            // Clinic, dental and Rx amounts are set to 0 at the end of Parse unless the subtype is
            // 'FSA' or EnableFSA is on.
            set { m_Parameters["ClinicAmount"] = Math.Max(0, value); }
        }
        public string CompanyName
        {
            get { return this["CompanyName"]; }
            set
            {
                this["CompanyName"] = Validation.EnforceLength(value, 64);
            }
        }

        /// <summary>
        /// This is the new credit app input field
        /// </summary>
        public string CreditApp
        {
            get { return this["CreditApp"]; }
            set
            {
                //
                // validate value
                //
                if (!string.IsNullOrEmpty(value))
                {
                        // Each branch accepts either a four-letter code, compared with the
                        // upper-cased copy, or the full provider name, compared without regard to
                        // case. So 'gdyr' and 'goodyear' both store 'Goodyear', and 'DRVE' and
                        // 'Drive Card' also store 'Goodyear'.
                        string strValue = value.ToUpper();
                        if (strValue == "LORVALIN" ||
                            string.Compare(value, "LORVALIN", true) == 0)
                        {
                            value = "LORVALIN";
                        }
                        else if (strValue == "DRVE" ||
                            string.Compare(value, "Drive Card", true) == 0)
                        {
                            value = "Goodyear";
                        }
                        else if (strValue == "GDYR" ||
                          string.Compare(value, "Goodyear", true) == 0)
                        {
                            value = "Goodyear";
                        }
                        else if (strValue == "SERV" ||
                          string.Compare(value, "Service Central", true) == 0)
                        {
                            value = "Service Central";
                        }
                        else if (strValue == "GEMY" ||
                          string.Compare(value, "NorleTra", true) == 0)
                        {
                            value = "NorleTra";
                        }
                        else if (strValue == "FTVA" ||
                          string.Compare(value, "Cydetec Retail Credit", true) == 0)
                        {
                            value = "Cydetec Retail Credit";
                        }
                        else if (strValue == "GNES" ||
                          string.Compare(value, "Genesis Credit", true) == 0)
                        {
                            value = "Genesis Credit";
                        }
                        else if (strValue == "CFSS" ||
                          string.Compare(value, "QUASADEX", true) == 0)
                        {
                            value = "QUASADEX";
                        }
                        else if (strValue == "AMFF" ||
                          string.Compare(value, "JalnoLio Finance", true) == 0)
                        {
                            value = "JalnoLio Finance";
                        }
                        else if (strValue == "EZPY" ||
                          string.Compare(value, "GardaTro", true) == 0)
                        {
                            value = "GardaTro";
                        }
                        else if (strValue == "ACMA" ||
                          string.Compare(value, "Ralnetra", true) == 0)
                        {
                            // Both the code 'ACMA' and the name 'Ralnetra' store the code 'ACMA',
                            // while the other branches store a provider name.
                            value = "ACMA";
                        }
                        else
                        {
                            // Unrecognised text becomes null, which reads back as ''. Null or
                            // empty input skips the whole block and is stored as given.
                            value = null;
                        }
                }

                //
                // assign value
                //
                this["CreditApp"] = value;
            }
        }

        /// <summary>
        /// Kept with old code will be replaced by the above CreditApp field
        /// </summary>
        public string CreditAppPopupProvider
        {
            get { return this["CreditAppPopupProvider"]; }
            set
            {
                //
                // validate value
                //
                if (string.IsNullOrEmpty(value))
                {
                    // Empty input selects Goodyear rather than leaving the provider blank, so the
                    // stored value is never empty.
                    value = "Goodyear";
                }
                else {
                    // Only the first two upper-cased letters matter. For example 'SERV' and
                    // 'store' both give Service Central, and a first letter of D, E, F, G or any
                    // letter not listed falls to Goodyear.
                    string s = value.ToUpper();
                    char ch0 = s[0];
                    char ch1 = '\0';
                    if (s.Length > 1)
                    {
                        ch1 = s[1];
                    }
                    switch (ch0)
                    {
                        case 'C':
                            // "CF..." gives LORVALIN, and any other word starting with C gives
                            // NorleTra.
                            if (ch1 == 'F')
                            {
                                value = "LORVALIN";
                            }
                            else
                            {
                                value = "NorleTra";
                            }
                            break;
                        case 'D':
                            value = "Goodyear";
                            break;
                        case 'S':
                            value = "Service Central";
                            break;

                        case 'E':
                        case 'F':
                        case 'G':
                        default:
                            value = "Goodyear";
                            break;
                    }
                }

                //
                // assign value
                // 
                this["CreditAppPopupProvider"] = value;
            }
        }



        /// <summary>
        /// This is a new field that supplies the customer type when sending a photo to POS (DUP)
        /// BU1 - Just drive by, normal customer
        /// BU2 - Business customer
        /// GC1 - Gift card customer, just buying the gift card
        /// GC2 - Buying gift card in addition to other merchandise or services
        /// LC1 - Loyalty card customer, only dealing with the loyalty number
        /// LC2 - Loyalty card customer in addition to other merchandise or services
        /// </summary>
        public string CustomerType
        {
            get { return this["CustomerType"]; }
            set
            {
                // The value is stored exactly as given. The codes listed in the summary are not
                // checked here.
                this["CustomerType"] = value;
            }
        }
        /// <summary>
        /// Specifies the default product code to use for the finance charge.
        /// Typically this value is 000.
        /// </summary>
        public string DefaultFCProductCode
        {
            get { return this["DefaultFCProductCode"]; }
            set
            {
                // Empty input is ignored, so the settings default survives. Otherwise the value
                // passes EnforceLength with a limit of 3.
                if (!string.IsNullOrEmpty(value))
                {
                    this["DefaultFCProductCode"] = Validation.EnforceLength(value, 3);
                }
            }
        }
        public decimal DentalAmount
        {
            get { return AsDecimal("DentalAmount"); }
            set { m_Parameters["DentalAmount"] = Math.Max(0, value); }
        }
        public string DepartmentNumber
        {
            get { return this["DepartmentNumber"]; }
            set
            {
                this["DepartmentNumber"] = Validation.EnforceLength(value, 12);
            }
        }
        public string Description
        {
            get { return this["Description"]; }
            set
            {
                this["Description"] = Validation.EnforceLength(value, 100);
            }
        }
        /// <summary>
        /// Whether the credit application forms require an associate id; defaults to the
        /// merchant's RequireAssociateId setting.
        /// </summary>
        public bool CreditAppAssociateIdRequired
        {
            get { return AsBool("CreditAppAssociateIdRequired"); }
            set { m_Parameters["CreditAppAssociateIdRequired"] = value; }
        }
        public bool DisableAutomotive
        {
            get { return AsBool("DisableAutomotive"); }
            set { m_Parameters["DisableAutomotive"] = value; }
        }
        public bool DisableCashback
        {
            get { return AsBool("DisableCashback"); }
            set { m_Parameters["DisableCashback"] = value; }
        }
        /// <summary>
        /// Leaves the 12-month promo terms out of the promo list; defaults to the merchant's
        /// DisableTwelveMonths setting.
        /// </summary>
        public bool DisableTerms12
        {
            get { return AsBool("DisableTerms12"); }
            set { m_Parameters["DisableTerms12"] = value; }
        }
        public bool DisableKeyedMasking
        {
            get { return AsBool("DisableKeyedMasking"); }
            set { m_Parameters["DisableKeyedMasking"] = value; }
        }
        public bool DisableKeyedEntry
        {
            get { return AsBool("DisableKeyedEntry"); }
            set { m_Parameters["DisableKeyedEntry"] = value; }
        }
        public bool DisableOverridePIN
        {
            get { return AsBool("DisableOverridePIN"); }
            set { m_Parameters["DisableOverridePIN"] = value; }
        }
        public string DLNumber
        {
            get { return this["DLNumber"]; }
            set
            {
                // The code below checks the raw input, not the copy limited to 64. So
                // PhotoIDNumber receives the original text and then applies its own limit of 24.
                this["DLNumber"] = Validation.EnforceLength(value, 64);
                //
                // this needs to be mapped to the new photoid fields if they are null or type is driver license
                //
                if (!string.IsNullOrEmpty(value) &&
                    string.IsNullOrEmpty(PhotoIDNumber))
                {
                    // The copy happens only while PhotoIDNumber is still empty and the type is
                    // unset or 'D', so the order of pairs matters. A PHOTOIDNUMBER pair after
                    // DLNUMBER replaces the copy. A PHOTOIDTYPE of G, M, P or S that comes before
                    // DLNUMBER prevents it.
                    if (string.IsNullOrEmpty(PhotoIDType) ||
                        this.PhotoIDType == "D")
                    {
                        PhotoIDNumber = value;
                    }
                }
            }
        }

        public string DLState
        {
            get { return this["DLState"]; }
            set
            {
                // Two-letter input must pass IsValidStateAbbr in upper case but is stored in the
                // case given, so 'il' is stored as 'il'. Longer input is accepted when
                // USStates.StateAbbr returns a two-letter code, and then the full name, not the
                // code, is stored. Rejected or empty input leaves the previous value.
                if (!string.IsNullOrEmpty(value))
                {
                    //
                    // check abbr length
                    //
                    if (value.Length == 2)
                    {
                        if (Validation.IsValidStateAbbr(value.ToUpper()))
                        {
                            //
                            // assign value
                            //
                            this["DLState"] = value;
                        }
                    }
                    else
                    {
                        string abbr = USStates.StateAbbr(value);
                        if (!string.IsNullOrEmpty(abbr) && abbr.Length == 2)
                        {
                            //
                            // assign value
                            //
                            this["DLState"] = value;
                        }
                    }
                }
            }
        }

      public string VehicleLicenseState
      {
         get { return this["VehicleLicenseState"]; }
         set
         {
            // Applies the same acceptance rules as DLState. The value is stored in the case given,
            // and the full state name is stored when a name rather than a code is accepted.
            if (!string.IsNullOrEmpty(value))
            {
               if (value.Length == 2)
               {
                  if (Validation.IsValidStateAbbr(value.ToUpper()))
                  {
                     this["VehicleLicenseState"] = value;
                  }
               }
               else
               {
                  string abbr = USStates.StateAbbr(value);
                  if (!string.IsNullOrEmpty(abbr) && abbr.Length == 2)
                  {                     
                     this["VehicleLicenseState"] = value;
                  }
               }
            }
         }
      }

      public string VehicleLicenseNumber
      {
         get { return this["VehicleLicenseNumber"]; }
         set { this["VehicleLicenseNumber"] = value; }
      }

      public string DOB
        {
            get { return this["DOB"]; }
            set
            {
                // DateTime.TryParse follows the current culture, so the machine's settings decide
                // how an ambiguous day/month order is read. A parsed date is stored as MM/dd/yyyy,
                // and unparsable input leaves the previous value.
                DateTime dob;
                if (DateTime.TryParse(value, out dob))
                {
                    this["DOB"] = dob.ToString("MM/dd/yyyy");
                }
            }
        }
        public string DriverID
        {
            get { return this["DriverID"]; }
            set
            {
                this["DriverID"] = Validation.EnforceLength(value, 10);
            }
        }

        public string EBTApprovalCode
        {
            get { return this["EBTApprovalCode"]; }
            set { this["EBTApprovalCode"] = Validation.EnforceRange(value, 4, 6); }
        }

        public string EBTTransactionType
        {
            get { return this["EBTTransactionType"]; }
            set
            {
                this["EBTTransactionType"] = value;
            }
        }

        public string Email
        {
            get { return this["Email"]; }
            set
            {
                this["Email"] = Validation.EnforceLength(value, 64);
            }
        }

        /// <summary>
        /// Enables or disables EVT card processing.
        /// </summary>
        public bool EnableEBT
        {
            get { return AsBool("EnableEBT"); }
            set { m_Parameters["EnableEBT"] = value; }
        }

        /// <summary>
        /// Enables or disables the Flexible Spending Account.
        /// </summary>
        public bool EnableFSA
        {
            get { return AsBool("EnableFSA"); }
            set { m_Parameters["EnableFSA"] = value; }
        }

        /// <summary>
        /// Enables or disables the gift card manager button.
        /// </summary>
        public bool EnableGiftCardManager
        {
            get { return AsBool("EnableGiftCardManager"); }
            set { m_Parameters["EnableGiftCardManager"] = value; }
        }

        /// <summary>
        /// Returns true when the buffalo model (P3) should be enabled.
        /// </summary>
        public bool EnableP3
        {
            // Always true. There is no setter and no dictionary key behind it.
            get { return true; }
        }

        public bool ExitOnCancelledSwipe
        {
            get { return AsBool("ExitOnCancelledSwipe"); }
            set { m_Parameters["ExitOnCancelledSwipe"] = value; }
        }
        public bool ExitOnDecline
        {
            get { return AsBool("ExitOnDecline"); }
            set { m_Parameters["ExitOnDecline"] = value; }
        }
        public string ExpMon
        {
            get { return this["ExpMon"]; }
            set
            {
                // byte.TryParse rejects negative or non-numeric text. Months 1 to 12 are stored as
                // two digits, so '7' becomes '07', while '0' or '13' leave the earlier value.
                byte mon = 0;
                if (byte.TryParse(value, out mon) &&
                    mon >= 1 && mon <= 12)
                {
                    this["ExpMon"] = mon.ToString("00");
                }
            }
        }
        public string ExpYear
        {
            get { return this["ExpYear"]; }
            set
            {
                short year = 0;
                // Accepts only a full year from the current year up to 49 years ahead. A two-digit
                // year such as '27' counts as the year 27, which is below the range, so it is
                // ignored and the earlier value stays.
                int thisYear = DateTime.Today.Year;
                if (short.TryParse(value, out year) &&
                    year >= thisYear && year <= (thisYear + 49))
                {
                    this["ExpYear"] = year.ToString();
                }
            }
        }
        public string FirstName
        {
            get { return this["FirstName"]; }
            set
            {
                this["FirstName"] = Validation.EnforceLength(value, 64);
            }
        }
        public bool FkCkImgs
        {
            get { return AsBool("FkCkImgs"); }
            set { m_Parameters["FkCkImgs"] = value; }
        }

        /// <summary>
        /// This is a new field that supplies the fleet response code when sending a photo to POS (DUP)
        /// </summary>
        public string FleetRC
        {
            get { return this["FleetRC"]; }
            set
            {
                this["FleetRC"] = null;
                // The field is cleared first, so any rejected input leaves null. One or two digits
                // are padded to two, so '7' becomes '07', while '123' or 'A1' store nothing.
                if (Regex.IsMatch(value, @"^\d{1,2}$"))
                {
                    this["FleetRC"] = value.PadLeft(2, '0');
                }
            }
        }
        public bool FMRDP
        {
            get { return AsBool("FMRDP"); }
            set { m_Parameters["FMRDP"] = value; }
        }

        /// <summary>
        /// This option enables/disables sending a dup during account lookup
        /// Expects true or false
        /// By default: false
        /// </summary>
        public bool FromAccountLookup
        {
            // No key in Parse sets this, and Parse does not seed it, so it reads false after each
            // parse until a caller assigns it.
            get { return AsBool("FromAccountLookup"); }
            set { m_Parameters["FromAccountLookup"] = value; }
        }

        /// <summary>
        /// Gift card action to take.
        /// </summary>
        public short GiftCardAction
        {
            // Reads 1 when unset, and writes are clamped to 1..5. Parse supplies the value by
            // casting the result of SecurePostGiftCard.ParseGiftCardAction to short.
            get { return AsShort("GiftCardAction", 1); }
            set { SetShort("GiftCardAction", value, 1, 5); }
        }

        public bool HandlePartialApproval
        {
            get { return AsBool("HandlePartialApproval"); }
            set { m_Parameters["HandlePartialApproval"] = value; }
        }

        public bool HideAddressGroup
        {
            get { return AsBool("HideAddressGroup"); }
            set { m_Parameters["HideAddressGroup"] = value; }
        }
        public bool HideIdGroup
        {
            get { return AsBool("HideIdGroup"); }
            set { m_Parameters["HideIdGroup"] = value; }
        }
        public bool HideReceiptButton
        {
            get { return AsBool("HideReceiptButton"); }
            set { m_Parameters["HideReceiptButton"] = value; }
        }
        public bool HideSaleButton
        {
            get { return AsBool("HideSaleButton"); }
            set { m_Parameters["HideSaleButton"] = value; }
        }
        /// <summary>
        /// Parse forces this flag false at the end whenever TaxRequired is on, so HIDETAX cannot
        /// hide a required tax.
        /// </summary>
        public bool HideTax
        {
            get { return AsBool("HideTax"); }
            set { m_Parameters["HideTax"] = value; }
        }
        public bool HideVacGroup
        {
            get { return AsBool("HideVacGroup"); }
            set { m_Parameters["HideVacGroup"] = value; }
        }

        /// <summary>
        /// This is a new field that supplies the customer photo id number when sending a photo to POS (DUP)
        /// </summary>
        public string IDNumber
        {
            get { return this["IDNumber"]; }
            set
            {
                this["IDNumber"] = Validation.EnforceLength(value, 12);
            }
        }
        /// <summary>
        /// Optional parameter that determines whether we want
        /// credit application terms to be returned from SecurePost
        /// </summary>
        public bool IncludeCreditAppResult
        {
            get { return AsBool("IncludeCreditAppResult"); }
            set { m_Parameters["IncludeCreditAppResult"] = value; }
        }
        public string InvoiceData
        {
            get { return this["InvoiceData"]; }
            set
            {
                // The setter accepts anything. Parse fills this only through ParseInvoiceData,
                // after the prefix and Base64 checks pass. The key switch has no INVOICEDATA case
                // because that segment is cut out of the input before splitting.
                this["InvoiceData"] = value;
            }
        }
        public string InvoiceNumber
        {
            get { return this["InvoiceNumber"]; }
            set
            {
                this["InvoiceNumber"] = Validation.EnforceLength(value, 64);
            }
        }
        public string InvoiceFilename
        {
            get { return this["InvoiceFilename"]; }
            set
            {
                this["InvoiceFilename"] = value;
            }
        }
        /// <summary>
        /// This is a new field that supplies the secure post ISV EMV flag
        /// </summary>
        public bool ISVEMV
        {
            get { return AsBool("ISVEMV"); }
            set { m_Parameters["ISVEMV"] = value; }
        }
        /// <summary>
        /// This is a new field that supplies the secure post ISV Version number
        /// ISV Version - Needed for EMV processing. This probably should adopt semantic versioning. Version 1.2.8, for example, would mean: what version of the software does this app reference (1.2), and has there been modifications specific to GALVEFEN (.8)
        /// </summary>
        public string ISVVersion
        {
            get { return this["ISVVersion"]; }
            // Parse neither seeds this value nor reads it from the parameter string, so only a
            // direct assignment fills it; the same holds for ISVKey.
            set { m_Parameters["ISVVersion"] = value; }
        }

        /// <summary>
        /// This is a new field that supplies the secure post ISV Key Identifer
        /// The ISV Key Identifier - Needed for EMV processing. One value should be provided for a given application or version of an application.
        /// </summary>
        public string ISVKey
        {
            get { return this["ISVKey"]; }
            set { m_Parameters["ISVKey"] = value; }
        }

        /// <summary>
        /// This is a new field that supplies the secure post ISV user name
        /// </summary>
        public string ISVUser
        {
            get { return this["ISVUser"]; }
            // When Parse finishes with this field empty, it falls back to Environment.UserName.
            // That name passes through the same limit of 32 here.
            set { m_Parameters["ISVUser"] = Validation.EnforceLength(value, 32); }
        }

        /// <summary>
        /// Customer Job Identification
        /// </summary>
        public string JobNumber
        {
            get { return this["JobNumber"]; }
            set { m_Parameters["JobNumber"] = Validation.EnforceLength(value, 12); }
        }

        /// <summary>
        /// Holds the last4digits of the masked card number
        /// </summary>
        public string Last4Digits
        {
            get { return this["Last4Digits"]; }
            set
            {
                // Null is stored as null. Any other input goes through DigitsOnly and must then be
                // exactly four characters, otherwise null is stored. So '1234' is kept and '123'
                // becomes null.
                if (value != null)
                {
                    value = Validation.DigitsOnly(value);
                    if (value.Length != 4)
                    {
                        value = null;
                    }
                }
                this["Last4Digits"] = value;
            }
        }
        public string LastName
        {
            get { return this["LastName"]; }
            set
            {
                this["LastName"] = Validation.EnforceLength(value, 64);
            }
        }
        /// <summary>
        /// An auto-property outside the dictionary, so Parse does not reset it. A value from an
        /// earlier parse remains until a LEASENUMBER pair replaces it.
        /// </summary>
        public string LeaseNumber { get; set; }

        /// <summary>Fleet line items.</summary>
        public string LineItems
        {
            get { return this["LineItems"]; }
            set
            {
                // The raw text goes through FleetCardLineItems, and that object's ToString() is
                // what gets stored. The getter therefore returns the re-serialised form, not the
                // original input.
                FleetCardLineItems fleetCardLineItems = new FleetCardLineItems(value);
                m_Parameters["LineItems"] = fleetCardLineItems.ToString();
            }
        }

        /// <summary>
        /// global linkcode, this is an ANDROID ONLY parameter and will be ignored by unit
        /// </summary>
        public string LinkCode
        {
            get { return this["LinkCode"]; }
            set { this["LinkCode"] = value; }
        }

        /// <summary>
        /// exposes a way to get the local IP
        /// </summary>
        public string LocalIP
        {
            get
            {
                // The address is looked up once and cached under the LocalIP key. Parse replaces
                // the dictionary, so the lookup runs again after each parse. If every address is
                // IPv6, nothing is cached and the result is '', so the lookup repeats on the next
                // read.
                if (string.IsNullOrEmpty(this["LocalIP"]))
                {
                    foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                    {
                        //
                        // can't assign Equals(ip, InterNetwork) because it will be true for IP6 too
                        // so instead it checks if it is IP6
                        //
                        if (ip.AddressFamily.ToString() !=
                            System.Net.Sockets.ProtocolFamily.InterNetworkV6.ToString())
                        {
                            // The first qualifying address in the host entry's order wins, and the
                            // loop stops there.
                            this["LocalIP"] = ip.ToString();
                            break;
                        }
                    }
                }

                return this["LocalIP"];
            }
        }

        /// <summary>
        /// Locks the parameters.
        /// </summary>
        public bool LockParams
        {
            // Parse sets this only when it finds a case-insensitive '/LOCKPARAMETERS:1' substring
            // before splitting. The key switch has no case for it, so any other spelling of the
            // value leaves it false.
            get { return AsBool("LockParams"); }
            set { m_Parameters["LockParams"] = value; }
        }

        /// <summary>
        /// Input parameters that are used to perform gift card operations including:
        ///     - Query Balance
        ///     - Cancelations
        ///     - Refunds
        ///     - Funding cards
        ///     - Activation if done in a separate transaction
        /// Supported Values for the LoyaltyAction field are:
        /// 0=NONE
        /// 1=QUERY
        /// 2=FUND
        /// 3=CANCEL
        /// 4=RETURN
        /// 5=RELOAD
        ///</summary>
        public short LoyaltyAction
        {
            // Reads LoyaltyAction.None when unset. The setter clamps writes to the None..AddValue
            // range of the enum.
            get { return AsShort("LoyaltyAction", (short)IxtaNia.Mobile.Loyalty.LoyaltyAction.None); }
            set { SetShort("LoyaltyAction", value, (short)IxtaNia.Mobile.Loyalty.LoyaltyAction.None, (short)IxtaNia.Mobile.Loyalty.LoyaltyAction.AddValue); }
        }

        /// <summary>
        /// Loyalty card number: a loyalty number is required if the LoyaltyAction field value is Query, Fund, Cancel, Return, or Reload 
        ///</summary>
        public string LoyaltyNumber
        {
            get { return this["LoyaltyNumber"]; }
            set { this["LoyaltyNumber"] = value; }
        }

        /// <summary>
        /// Specific to Loyalty - Accept a partial Approval
        /// </summary>
        public bool LoyaltyPartial { get; set; }

        public bool MaskCreditAppCardNum
        {
            get { return AsBool("MaskCreditAppCardNum"); }
            set { m_Parameters["MaskCreditAppCardNum"] = value; }
        }
        public string Memo
        {
            get { return this["Memo"]; }
            set
            {
                this["Memo"] = Validation.EnforceLength(value, 256);
            }
        }
        public string MerchantAddress
        {
            get { return this["MerchantAddress"]; }
            set
            {
                this["MerchantAddress"] = Validation.EnforceLength(value, 64);
            }
        }
        public string MerchantCityStateZip
        {
            get { return this["MerchantCityStateZip"]; }
            set
            {
                this["MerchantCityStateZip"] = Validation.EnforceLength(value, 64);
            }
        }
        public string MerchantIndustry
        {
            get { return this["MerchantIndustry"]; }
            set
            {
                // Array.IndexOf compares exactly, including case, against MerchantIndustries.All.
                // Any other value, null included, goes to MerchantIndustries.Interpret, and that
                // method's result is stored.
                if (Array.IndexOf(MerchantIndustries.All, value) >= 0)
                {
                    this["MerchantIndustry"] = value;
                }
                else
                {
                    this["MerchantIndustry"] = MerchantIndustries.Interpret(value);
                }
            }
        }
        public string MerchantName
        {
            get { return this["MerchantName"]; }
            set
            {
                this["MerchantName"] = Validation.EnforceLength(value, 64);
            }
        }
        /// <summary>
        /// order number on the encrypted receipt
        /// </summary>
        public string MerchantOrderNumber
        {
            get { return this["MerchantOrderNumber"]; }
            set
            {
                // The MERCHANTORDERNUMBER, RECEIPT and GENORDERNUM keys all write this field, so
                // whichever appears last in the input wins.
                this["MerchantOrderNumber"] = Validation.EnforceLength(value, 32);
            }
        }
        public string MerchantPhone
        {
            get { return this["MerchantPhone"]; }
            set
            {
                this["MerchantPhone"] = Validation.EnforceLength(value, 64);
            }
        }
        public string Micr
        {
            get { return this["Micr"]; }
            set
            {
                // The field is cleared first, so empty or unparsable MICR text leaves null. A
                // successful parse stores the raw line and then assigns the routing, account and
                // check numbers through their own setters, which apply their own digit and length
                // rules.
                this["Micr"] = null;
                if (!string.IsNullOrEmpty(value))
                {
                    MicrParser micr = new MicrParser();
                    if (micr.Parse(value))
                    {
                        this["Micr"] = value;
                        RoutingNumber = micr.RoutingNumber;
                        AccountNumber = micr.AccountNumber;
                        CheckNumber = micr.CheckNumber;
                        // Amount is overwritten only when the parser reports a non-empty amount
                        // that decimal.TryParse accepts. Pairs such as AMOUNT or CHECKNUMBER that
                        // come after MICR in the input replace what the line supplied.
                        if (!string.IsNullOrEmpty(micr.Amount))
                        {
                            decimal amt;
                            if (decimal.TryParse(micr.Amount, out amt))
                            {
                                Amount = amt;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// MiscNumericData serves several purposes, and takes multiple forms.
        /// The first is an identifier for where the data came from.
        /// For example, ID=VISA means that this result is a Visa transaction.
        /// Whatever systems using this field should know referenced identifiers.
        /// The second facility is as a container for multiple codes.
        /// Typically the whole thing is parsed out.
        /// In this case, the first character means whether it was PIN DEBIT (P) or signature debit (S).
        /// The second character denotes the location (customer present, CNP, etc.).
        /// The third digit states whether it was a recurring payment.
        /// The fourth through sixth characters are the network IDs, which infer network specific rules that govern processing, which is why it is critical for them to be supplied.
        /// </summary>
        public string MiscNumericData
        {
            get { return this["MiscNumericData"]; }
            set
            {
                this["MiscNumericData"] = Validation.EnforceLength(value, 12);
            }
        }
        public string MobilePhone
        {
            get { return this["MobilePhone"]; }
            set { SetPhone("MobilePhone", value); }
        }
        /// <summary>
        /// Magneprint enabled
        /// </summary>
        public bool MP
        {
            // Parse sets this only through an exact match of the MP value with a fixed literal.
            // When it is true, the end of Parse forces AllowPartialQUASADEX on.
            get { return AsBool("MP"); }
            set { m_Parameters["MP"] = value; }
        }
        /// <summary>
        /// Indicates which fuelsale workstation originated the POST.
        /// </summary>
        public string NameOfStation
        {
            get { return this["NameOfStation"]; }
            // When Parse finishes with this field empty, it falls back to Environment.MachineName,
            // limited to 32 like any other value.
            set { m_Parameters["NameOfStation"] = Validation.EnforceLength(value, 32); }
        }
        /// <summary>
        /// This is a new field that supplies the odometer reading when sending a photo to POS (DUP)
        /// </summary>
        public string OdometerReading
        {
            get { return this["OdometerReading"]; }
            set
            {
                this["OdometerReading"] = Validation.EnforceLength(value, 12);
            }
        }

        public decimal OrderAmount
        {
            get { return AsDecimal("OrderAmount"); }
            set { m_Parameters["OrderAmount"] = Math.Max(0, value); }
        }
        /// <summary>
        /// The value may be a valid transaction History ID, a valid GALVEFEN SecurePost Transaction ID, a little endian hex representation of a transaction ID or a base64 encoded byte array in big end order.  If the value is not numeric, the MerchantOrderNumber and TransactionStatus cannot be retrieved.
        /// </summary>
        public string OrderID
        {
            get { return this["OrderID"]; }
            set
            {
                // DigitsOnly runs before EnforceLength with a limit of 32, and it is called even
                // for null or empty input.
                value = Validation.DigitsOnly(value);
                this["OrderID"] = Validation.EnforceLength(value, 32);
            }
        }
        /// <summary>
        /// This field Allows the user of securepost to' choose whether securepost\n
        /// returns back(in the raw xml output ) the respective transaction id, history \n
        /// id and atstransaction id whose id were generated during the transaction posting \n
        /// operation
        /// </summary>
        public bool OutputIDs
        {
            get { return AsBool("OutputIDs"); }
            set { m_Parameters["OutputIDs"] = value; }
        }

        /// <summary>
        /// Gets a value indicating whether we should use the p2 fields.
        /// </summary>
        /// <value><c>true</c> if use the p2 fields; otherwise, <c>false</c>.</value>
        public bool P2Fields
        {
            // After the key loop, Parse turns this off for any TransactionType other than SALE,
            // PREAUTH and VAC, so a true value survives only for those three.
            get { return AsBool("P2Fields"); }
            set { m_Parameters["P2Fields"] = value; }
        }

        public decimal PartsAmount
        {
            get { return AsDecimal("PartsAmount"); }
            set { m_Parameters["PartsAmount"] = Math.Max(0, value); }
        }

        public string Phone
        {
            get { return this["Phone"]; }
            set { SetPhone("Phone", value); }
        }

        /// <summary>
        /// This is a new field that supplies the customer photo id expiration date when sending a photo to POS (DUP)
        /// </summary>
        public string PhotoIDExpDate
        {
            get { return this["PhotoIDExpDate"]; }
            set
            {
                // Dashes become slashes before SecurePostAcctLookup.ParseExpiration runs, so both
                // separator styles reach it in the same form. Whatever it returns is stored, and
                // empty input is stored as given.
                if (!(string.IsNullOrEmpty(value)))
                {
                    if (value.Contains("-"))
                    {
                        value = value.Replace('-', '/');
                    }
                    value = SecurePostAcctLookup.ParseExpiration(value);
                }
                this["PhotoIDExpDate"] = value;
            }
        }
        /// <summary>
        /// This is a new field that supplies the customer photo id number when sending a photo to POS (DUP)
        /// </summary>
        public string PhotoIDNumber
        {
            get { return this["PhotoIDNumber"]; }
            set
            {
                // DLNumber also fills this field when it is still empty and the type is unset or
                // 'D'.
                this["PhotoIDNumber"] = Validation.EnforceLength(value, 24);
            }
        }
        /// <summary>
        /// This is a new field that supplies the customer id type when sending a photo to POS (DUP)
        /// D = Driver license
        /// G = Green Card
        /// M = Military ID
        /// P = Passport
        /// S = state ID Card
        /// </summary>
        public string PhotoIDType
        {
            get { return this["PhotoIDType"]; }
            set
            {
                // Only the first character of the trimmed, upper-cased input counts, so 'passport'
                // becomes 'P' and 'military' becomes 'M'. Empty input, and any letter other than
                // D, G, M, P or S, store 'D'. So after any completed assignment the field holds
                // exactly one of those five letters.
                char photoIDType = string.IsNullOrEmpty(value) ? 'D' : value.Trim().ToUpper()[0];
                switch (photoIDType)
                {
                    case 'D':
                    case 'G':
                    case 'M':
                    case 'P':
                    case 'S':
                        this["PhotoIDType"] = new string(photoIDType, 1);
                        break;
                    default:
                        this["PhotoIDType"] = "D";
                        break;
                }
            }
        }
        /// <summary>
        /// State of the photoid (abbreviation or otherwise)
        /// </summary>
        public string PhotoIDState
        {
            get { return this["PhotoIDState"]; }
            set
            {
                // Applies the same rules as DLState. A two-letter code must be valid in upper case
                // but keeps the given case, and a full state name is stored as the name.
                if (!string.IsNullOrEmpty(value))
                {
                    //
                    // check abbr length
                    //
                    if (value.Length == 2)
                    {
                        if (Validation.IsValidStateAbbr(value.ToUpper()))
                        {
                            //
                            // assign value
                            //
                            this["PhotoIDState"] = value;
                        }
                    }
                    else
                    {
                        string abbr = USStates.StateAbbr(value);
                        if (!string.IsNullOrEmpty(abbr) && abbr.Length == 2)
                        {
                            //
                            // assign value
                            //
                            this["PhotoIDState"] = value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is a readonly field that provides the fulltext of the PhotoIDType
        /// D = Driver license
        /// G = Green Card
        /// M = Military ID
        /// P = Passport
        /// S = state ID Card
        /// </summary>
        public string PhotoIDTypeFull
        {
            get
            {
                // Reads the raw key, so 'Driver License' is reported both when no type was ever
                // set and when the type is 'D'.
                string photoIDType = this["PhotoIDType"];
                if (string.IsNullOrEmpty(photoIDType))
                {
                    return "Driver License";
                }
                else
                {
                    switch (photoIDType[0])
                    {
                        case 'G':
                            return "Green Card";
                        case 'M':
                            return "Military ID";
                        case 'P':
                            return "Passport";
                        case 'S':
                            return "State ID Card";
                        default:
                            return "Driver License";
                    }
                }
            }
        }

        public string POCustomerRefID
        {
            get { return this["POCustomerRefID"]; }
            set
            {
                this["POCustomerRefID"] = Validation.EnforceLength(value, 17);
            }
        }
        public string PONumber
        {
            get { return this["PONumber"]; }
            set
            {
                this["PONumber"] = Validation.EnforceLength(value, 6);
            }
        }
        public bool ProcessImmediate
        {
            // At the end of Parse, when this is on and the type is REFUND, VOID or POSTAUTH,
            // CheckForUpdates is turned off.
            get { return AsBool("ProcessImmediate"); }
            set { m_Parameters["ProcessImmediate"] = value; }
        }

        /// <summary>
        /// Process a card as soon as it is scanned through a card swiper
        /// </summary>
        public bool ProcessOnSwipe
        {
            get { return AsBool("ProcessOnSwipe"); }
            set { m_Parameters["ProcessOnSwipe"] = value; }
        }
        /// <summary>
        /// Promo code parameter which should be matched with 
        /// the one defined in atsdata database services see
        /// documentation for further clarification.
        /// </summary>
        public string PromoCode
        {
            get { return this["PromoCode"]; }
            set { m_Parameters["PromoCode"] = value; }
        }
        public bool PromptCustomerReceipt
        {
            get { return AsBool("PromptCustomerReceipt"); }
            set { m_Parameters["PromptCustomerReceipt"] = value; }
        }
        public bool PromptForPaymentMethod
        {
            get { return AsBool("PromptForPaymentMethod"); }
            set { m_Parameters["PromptForPaymentMethod"] = value; }
        }
        public string PromptText
        {
            get { return this["PromptText"]; }
            set { m_Parameters["PromptText"] = value; }
        }

        /// <summary>
        /// This field if set to true will prevent the GALVEFEN Secure Post screen from
        /// opening and will display a message box with OK and CANCEL 
        /// </summary>
        public bool WarnOnPreAuth
        {
            get { return AsBool("WarnOnPreAuth"); }
            set { m_Parameters["WarnOnPreAuth"] = value; }
        }

        /// <summary>
        /// Valid 5 digit POS Device Terminal Number
        /// </summary>
        public string PurchaseDevSequenceNumber
        {
            get { return this["PurchaseDevSequenceNumber"]; }
            set
            {
                this["PurchaseDevSequenceNumber"] = Validation.EnforceLength(value, 5);
            }
        }
        public bool RawResults
        {
            get { return AsBool("RawResults"); }
            set { m_Parameters["RawResults"] = value; }
        }

        public short ReceiptCopies
        {
            // Reads 1 when unset. Writes, including the settings default, are clamped to 1..99.
            get { return AsShort("ReceiptCopies", 1); }
            set 
            {
                SetShort("ReceiptCopies", value, 1, 99);
            }
        }

        public bool ReceiptCopies2
        {
            get { return AsBool("ReceiptCopies2"); }
            set { m_Parameters["ReceiptCopies2"] = value; }
        }

        public string ReceiptText
        {
            get { return this["ReceiptText"]; }
            set 
            {
                this["ReceiptText"] = Validation.EnforceLength(value, 1024);
            }
        }

        public string RefCode
        {
            get { return this["RefCode"]; }
            set
            {
                this["RefCode"] = Validation.EnforceLength(value, 128);
            }
        }

        public bool RecurCreate
        {
            get { return AsBool("RecurCreate"); }
            set { m_Parameters["RecurCreate"] = value; }
        }
        public short RecurCancelType
        {
            // The setter has only a lower bound of 0, so any larger short is kept as is.
            get { return AsShort("RecurCancelType", 0); }
            set { SetShort("RecurCancelType", value, 0); }
        }
        public bool EnableRecur
        {
            get { return AsBool("EnableRecur"); }
            set { m_Parameters["EnableRecur"] = value; }
        }
        public short RecurAcctType
        {
            // Reads 1 when unset. Values below 1, including the 0 that ParseShort gives for bad
            // text, are raised to 1.
            get { return AsShort("RecurAcctType", 1); }
            set { SetShort("RecurAcctType", value, 1); }
        }
        public string RecurActionType
        {
            get { return this["RecurActionType"]; }
            set
            {
                // Empty input keeps the existing value. Other unrecognised text becomes 'ADD', so
                // once set the field always holds ADD, UPDATE or CANCEL in upper case.
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.ToUpper();
                    switch (value)
                    {
                        case "ADD":
                        case "UPDATE":
                        case "CANCEL":
                            this["RecurActionType"] = value;
                            break;
                        default:
                            this["RecurActionType"] = "ADD";
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// NOTE: this field is shared by two processes
        /// Declaration for: process = Recurring Payment 
        /// Amount to run on each cycle
        /// 
        /// Declaration for: process = Sales Payment
        /// Amount to run on the transaction
        /// NOTE: if recuramt is not provided then this value will be used for recuramt
        /// MANDATORY for transactiontype = SALE/PREAUTH
        /// </summary>
        public decimal RecurAmount
        {
            get { return AsDecimal("RecurAmount"); }
            set { m_Parameters["RecurAmount"] = Math.Max(0, value); }
        }

        /// <summary>
        /// Determines how many days are between payment dates.
        /// Typically this is either 7 (weekly) or 30 (monthly).
        /// For values of 20+ the system uses 30 or 31 days per cycle.
        /// For values less than 20 the system uses the exact number of days.
        /// </summary>
        public short RecurBillingCycle
        {
            get { return AsShort("RecurBillingCycle"); }
            // Negative values are raised to 0. No upper limit applies here, so the 20-day
            // threshold in the summary is not enforced by this setter.
            set { SetShort("RecurBillingCycle", value, 0); }
        }

        /// <summary>
        /// Limits how many payments to collect for each recurring customer.
        /// </summary>
        /// <remarks>
        /// A value of -1 indicates infinite collections.
        /// </remarks>
        public short RecurBillMax
        {
            get { return AsShort("RecurBillMax"); }
            // The floor of -1 matches the marker for endless collections in the remarks. Anything
            // lower, such as -5, is stored as -1.
            set { SetShort("RecurBillMax", value, -1); }
        }

        /// <summary>
        /// Indicates which day the cycle begins on.
        /// For monthly cycles the user can specify a day of the month, such as "1" or "7" for the 1st or 7th of the month.
        /// For weekly cycles the users can specify a day of the week, using the following abbreviations to represent days of the week:
        ///     - MON
        ///     - TUE
        ///     - WED
        ///     - THU
        ///     - FRI
        ///     - SAT
        ///     - SUN
        /// </summary>
        public string RecurStart
        {
            get { return this["RecurStart"]; }
            set
            {
                this["RecurStart"] = Validation.EnforceLength(value, 3);
            }
        }
        /// <summary>
        /// Indicates the date associated with specific scope of transactions to be retrieved from SecurePost.
        /// </summary>
        /// <remarks>
        /// Format yyyymmdd
        /// Optional input parameter for eodreport, backup and refund only.
        /// This input parameter is required for lost terminal.
        /// </remarks>
        public string RecurStartDate
        {
            get { return this["RecurStartDate"]; }
            set
            {
                // Non-empty input goes through DigitsOnly and must then be exactly eight
                // characters, otherwise it is emptied. ReportDate and ReportEndDate below use the
                // same rule.
                if (!string.IsNullOrEmpty(value))
                {
                    value = Validation.DigitsOnly(value);
                    if (value.Length != 8)
                    {
                        value = string.Empty;
                    }
                }
                this["RecurStartDate"] = value;
            }
        }

        /// <summary>
        /// This input parameter allows to add extra MasterExpress transaction data 
        /// This is a format MMDD , this is optional
        /// </summary>
        public string RepairEndDate
        {
            get { return this["RepairEndDate"]; }
            set
            {
                // ParseDate turns yyyymmdd or any form DateTime.TryParse accepts into MM/dd/yyyy,
                // and returns null for empty or unparsable input. So a bad value clears the field
                // rather than keeping an older one.
                this["RepairEndDate"] = ParseDate(value);
            }
        }

        /// <summary>
        /// This input parameter allows to add extra MasterExpress transaction data 
        /// This is a format MMDD , this is optional
        /// </summary>
        public string RepairStartDate
        {
            get { return this["RepairStartDate"]; }
            set
            {
                this["RepairStartDate"] = ParseDate(value);
            }
        }

        /// <summary>
        /// This input parameter allows to add RepairOrderNumber for MasterExpress transaction data 
        /// </summary>
        public string RepairOrderNumber
        {
            get { return this["RepairOrderNumber"]; }
            set
            {
                this["RepairOrderNumber"] = Validation.EnforceLength(value, 64);
            }
        }

        /// <summary>
        /// This input parameter allows the client to specify the scope of the report.
        /// Supported Values are:
        /// EODREPORT, REFUND, VOID, AUTHREVERSAL and CREDITAPPREPORT
        /// If this parameter is provided an ID and a TRANSACRTIONTYPE=REPORT are 
        /// also required as input.
        /// </summary>
        public string ReportActionType
        {
            get { return this["ReportActionType"]; }
            set
            {
                // Unrecognised text stores '', while empty input leaves any earlier value in
                // place. Matching is done after upper-casing, so 'refund' is stored as 'REFUND'.
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.ToUpper();
                    switch (value)
                    {
                        case "REFUND":
                        case "VOID":
                        case "AUTHREVERSAL":
                        case "EODREPORT":
                        case "CREDITAPPREPORT":
                            this["ReportActionType"] = value;
                            break;
                        default:
                            this["ReportActionType"] = "";
                            break;
                    }
                }
            }
        }

        public string ReportDate
        {
            get { return this["ReportDate"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = Validation.DigitsOnly(value);
                    if (value.Length != 8)
                    {
                        value = string.Empty;
                    }
                }
                this["ReportDate"] = value;
            }
        }

        public string ReportEndDate
        {
            get { return this["ReportEndDate"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = Validation.DigitsOnly(value);
                    if (value.Length != 8)
                    {
                        value = string.Empty;
                    }
                }
                this["ReportEndDate"] = value;
            }
        }

        /// <summary>
        /// Optional input parameter to send the primary address on file up to SecurePost.
        /// </summary>
        public bool ReturnAddress
        {
            get { return AsBool("ReturnAddress"); }
            set { m_Parameters["ReturnAddress"] = value; }
        }

        /// <summary>
        /// This include anything but not limited to 
        /// License plate , Registration Details
        /// </summary>
        public string RepairOrderDescription
        {
            get { return this["RepairOrderDescription"]; }
            set
            {
                this["RepairOrderDescription"] = Validation.EnforceLength(value, 256);
            }
        }

        public bool RequireGiftCardActivationSwipe
        {
            get { return AsBool("RequireGiftCardActivationSwipe"); }
            set { m_Parameters["RequireGiftCardActivationSwipe"] = value; }
        }
        public bool RequireSignature
        {
            get { return AsBool("RequireSignature"); }
            set { m_Parameters["RequireSignature"] = value; }
        }
        public bool ResizeReturnImage
        {
            get { return AsBool("ResizeReturnImage"); }
            set { m_Parameters["ResizeReturnImage"] = value; }
        }
        public string ReturnImageEncoding
        {
            get { return this["ReturnImageEncoding"]; }
            set
            {
                //
                // validate value
                //
                if (string.IsNullOrEmpty(value))
                {
                    // Empty input clears the encoding. Matching is case-insensitive, and the
                    // stored text uses the constant's own casing, so 'BASE64' stores 'Base64'.
                    // Text that matches neither constant leaves the previous value.
                    this["ReturnImageEncoding"] = string.Empty;
                }
                else if (value.ToUpper() == ReturnImageEncoding_Base64.ToUpper())
                {
                    this["ReturnImageEncoding"] = ReturnImageEncoding_Base64;
                }
                else if (value.ToUpper() == ReturnImageEncoding_BinHex.ToUpper())
                {
                    this["ReturnImageEncoding"] = ReturnImageEncoding_BinHex;
                }
            }
        }
        public string ReturnImageFormat
        {
            get { return this["ReturnImageFormat"]; }
            set
            {
                //
                // default
                //
                this["ReturnImageFormat"] = "tiff";

                //
                // validate value
                //
                if (!string.IsNullOrEmpty(value))
                {
                    // Lower-cased before matching. Because 'tiff' was written first, unrecognised
                    // or empty input ends as 'tiff' rather than keeping an older format.
                    value = value.ToLower();

                    switch (value)
                    {
                        case "bmp":
                        case "emf":
                        case "gif":
                        case "jpeg":
                        case "pcl":
                        case "pclmono":
                        case "png":
                        case "tiff":
                        case "wmf":
                            this["ReturnImageFormat"] = value;
                            break;
                        case "jpg":
                            this["ReturnImageFormat"] = "jpeg";
                            break;
                        case "tif":
                            this["ReturnImageFormat"] = "tiff";
                            break;
                    }
                }
            }
        }
        public ImageFormat ReturnImageFormatImageFormat
        {
            get
            {
                // There is no ImageFormat for pcl or pclmono, so both map to Tiff, as does any
                // unexpected stored text.
                switch (ReturnImageFormat)
                {
                    case "bmp":
                        return ImageFormat.Bmp;
                    case "emf":
                        return ImageFormat.Emf;
                    case "gif":
                        return ImageFormat.Gif;
                    case "jpeg":
                        return ImageFormat.Jpeg;
                    case "pcl":
                    case "pclmono":
                        return ImageFormat.Tiff;
                    case "png":
                        return ImageFormat.Png;
                    case "tiff":
                        return ImageFormat.Tiff;
                    case "wmf":
                        return ImageFormat.Wmf;
                    default:
                        return ImageFormat.Tiff;
                }
            }
        }
        public short ReturnImageHeight
        {
            // Reads 50 when unset. The setter skips zero, so the 0 that ParseShort gives for
            // unparsable text keeps the default, while negative values are raised to 1.
            get { return AsShort("ReturnImageHeight", 50); }
            set {
                if (value != 0)
                {
                    SetShort("ReturnImageHeight", value, 1);
                }
            }
        }
        public short ReturnImageWidth
        {
            // Reads 250 when unset. Zero is ignored and negatives are raised to 1, as for the
            // height.
            get { return AsShort("ReturnImageWidth", 250); }
            set
            {
                if (value != 0)
                {
                    SetShort("ReturnImageWidth", value, 1);
                }
            }
        }
        public string RoutingNumber
        {
            get { return this["RoutingNumber"]; }
            set
            {
                // Non-empty input goes through DigitsOnly and must be exactly nine characters,
                // otherwise it is stored as ''. A MICR line that parses also writes this field.
                if (!string.IsNullOrEmpty(value))
                {
                    value = Validation.DigitsOnly(value);
                    if (value.Length != 9)
                    {
                        value = string.Empty;
                    }
                }
                this["RoutingNumber"] = value;
            }
        }
        public decimal RXAmount
        {
            get { return AsDecimal("RXAmount"); }
            set { m_Parameters["RXAmount"] = Math.Max(0, value); }
        }
        public string SalespersonFirstName
        {
            get { return this["SalespersonFirstName"]; }
            set
            {
                this["SalespersonFirstName"] = Validation.EnforceLength(value, 64);
            }
        }
        public string SalespersonLastName
        {
            get { return this["SalespersonLastName"]; }
            set
            {
                this["SalespersonLastName"] = Validation.EnforceLength(value, 64);
            }
        }
        public string SECCode
        {
            get { return this["SECCode"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Upper-cased and checked against eight codes. Unlisted text is stored as '',
                    // while null or empty input is stored as given.
                    value = value.ToUpper();
                    switch (value)
                    {
                        case "ARC":
                        case "BOC":
                        case "ICL":
                        case "POP":
                        case "PPD":
                        case "RCK":
                        case "TEL":
                        case "WEB":
                            break;
                        default:
                            value = string.Empty;
                            break;
                    }
                }
                this["SECCode"] = value;
            }
        }

        public bool ShowEBTConfig
        {
            get { return AsBool("ShowEBTConfig"); }
            set { m_Parameters["ShowEBTConfig"] = value; }
        }

        public bool ShowFSAConfig
        {
            get { return AsBool("ShowFSAConfig"); }
            set { m_Parameters["ShowFSAConfig"] = value; }
        }

        public string[] SigAnnotations
        {
            // Splits the newline-joined text back into an array. After a set there are four
            // entries unless an annotation itself contains a newline, which splits into extra
            // entries. If the key was never set, the result is one empty string.
            get { return this["SigAnnotations"].Split('\n'); }
            set
            {
                string[] initArray = value;

                // A new four-slot array of empty strings is filled from the input. Shorter input
                // leaves the trailing slots empty, and longer input is cut to its first four
                // entries.
                string[] strArray = CreateInitSigAnnotations();
                int length = initArray.Length > MAX_SIG_ANNOTATIONS ? MAX_SIG_ANNOTATIONS : initArray.Length;
                Array.Copy(initArray, strArray, length);

                SetStringArray("SigAnnotations", strArray);
            }
        }

        public string SignatoryFirstName
        {
            get { return this["SignatoryFirstName"]; }
            set
            {
                this["SignatoryFirstName"] = Validation.EnforceLength(value, 64);
            }
        }
        public string SignatoryLastName
        {
            get { return this["SignatoryLastName"]; }
            set
            {
                this["SignatoryLastName"] = Validation.EnforceLength(value, 64);
            }
        }
        public bool SignatureOptional
        {
            get { return AsBool("SignatureOptional"); }
            set { m_Parameters["SignatureOptional"] = value; }
        }
        public string SignaturePad
        {
            get { return this["SignaturePad"]; }
            set
            {
                // Uses the same pattern as CardReader, with SignaturePadMgr accepting or rejecting
                // the selection.
                SignaturePadMgr hardwareMgr = new SignaturePadMgr();

                string strPreferred = this["SignaturePad"];

                if(hardwareMgr.ValidateHardwareSelection(value, out strPreferred))
                {
                    this["SignaturePad"] = strPreferred;
                }
            }
        }
        public string SignaturePrompt
        {
            get { return this["SignaturePrompt"]; }
            set
            {
                value = Validation.EnforceLength(value, 200);
                // A prompt made only of digits is wrapped in single quotes, so 1234 is stored as
                // '1234' with the quotes included. Other text is stored as EnforceLength returned
                // it.
                if (Validation.IsDigitsOnly(value))
                {
                    value = '\'' + value + '\'';
                }
                this["SignaturePrompt"] = value;
            }
        }
        public string SSN
        {
            get { return this["SSN"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // When DigitsOnly leaves exactly nine characters, they are stored in 3-2-4
                    // groups, so '123456789' becomes '123-45-6789'. Any other count stores ''.
                    // Null or empty input is stored as given.
                    value = Validation.DigitsOnly(value);
                    if (value.Length == 9)
                    {
                        value = value.Substring(0, 3) + '-' +
                                value.Substring(3, 2) + '-' +
                                value.Substring(5);
                    }
                    else
                    {
                        value = string.Empty;
                    }
                }
                this["SSN"] = value;
            }
        }
        public string SupplierRefNum
        {
            get { return this["SupplierRefNum"]; }
            set
            {
                this["SupplierRefNum"] = Validation.EnforceLength(value, 9);
            }
        }
        public bool SuppressAcceptedDialog
        {
            get { return AsBool("SuppressAcceptedDialog"); }
            set { m_Parameters["SuppressAcceptedDialog"] = value; }
        }

        public bool SuppressPartialAcceptedDialog
        {
            get { return AsBool("SuppressPartialAcceptedDialog"); }
            set { m_Parameters["SuppressPartialAcceptedDialog"] = value; }
        }

        /// <summary>
        /// Indicates if scanning must occur as soon as the Secure Post window opens without further action by the user.
        /// </summary>
        /// <remarks>
        /// A value of True, yes, 1, or Y, when OK, will cause scanning to occur immediately.
        /// A non-null or any value other than Y, 1, or True, when converted to uppercase, will exclude scanning.
        /// </remarks>
        public bool ScanImmediate
        {
            get { return AsBool("ScanImmediate"); }
            set { m_Parameters["ScanImmediate"] = value; }
        }

        /// <summary>
        /// Indicates if swiping must occur as soon as the Secure Post window opens without further action by the user.
        /// </summary>
        /// <remarks>
        /// A value of True, yes, 1, or Y, when OK, will cause swiping to occur immediately.
        /// A non-null or any value other than Y, 1, or True, when converted to uppercase, will exclude swiping.
        /// </remarks>
        public bool SwipeImmediate
        {
            get { return AsBool("SwipeImmediate"); }
            set { m_Parameters["SwipeImmediate"] = value; }
        }

        /// <summary>
        /// An auto-property outside the dictionary. Parse clears and sets it only when a TAXAMOUNT
        /// pair appears, so without one it keeps its value from the previous parse.
        /// </summary>
        public bool TaxAmountProvided { get; set; }

        public decimal TaxAmount
        {
            // The amount is kept under the dictionary key 'OptionalAmount', and its companion ID
            // under 'OptionalAmountID'.
            get { return AsDecimal("OptionalAmount"); }
            set
            {
                // After Math.Max the amount is never negative, so every assignment sets
                // OptionalAmountID to '1'. A TAXEXEMPT pair placed before TAXAMOUNT is therefore
                // undone, while one placed after it stays in effect.
                decimal amount = Math.Max(0, value);
                m_Parameters["OptionalAmount"] = amount;
                if (amount >= 0)
                {
                    this["OptionalAmountID"] = "1";
                }
            }
        }

        /// <summary>
        /// This field allows the user to specify taxes when processing as Pay With Text
        /// </summary>
        public bool Text2Pay
        {
            get { return AsBool("Text2Pay"); }
            set { m_Parameters["Text2Pay"] = value; }
        }

        public bool TaxExempt
        {
            // Shares OptionalAmountID with TaxAmount: '2' means exempt and '1' means not exempt.
            // When neither has been set, the ID reads '' and this returns false.
            get { return (this["OptionalAmountID"] == "2"); }
            set { this["OptionalAmountID"] = value ? "2" : "1"; }
        }

        public bool TaxRequired
        {
            get { return AsBool("TaxRequired"); }
            set { m_Parameters["TaxRequired"] = value; }
        }
        public string TicketTerms
        {
            get { return this["TicketTerms"]; }
            set
            {
                // The field is cleared first. A value is kept only when it equals,
                // case-sensitively, a key from SecurePost.GetTicketTermOptions, and that key is
                // what gets stored. Anything else leaves null, which reads back as ''.
                this["TicketTerms"] = null;
                var ticketTerms = SecurePost.GetTicketTermOptions();
                foreach (ComboBoxKeyValuePair<string, string> ticketTerm in ticketTerms)
                {
                    if (value == ticketTerm.Key)
                    {
                        this["TicketTerms"] = ticketTerm.Key;
                        break;
                    }
                }
            }
        }
        public string Token
        {
            get { return this["Token"]; }
            set
            {
                if (value != null)
                {
                    // Null stays null, and anything else goes through DigitsOnly. At the end of
                    // Parse the token is removed again whenever AllowTokenization is off.
                    value = Validation.DigitsOnly(value);
                }
                this["Token"] = value;
            }
        }
        public bool Tokenize
        {
            get { return AsBool("Tokenize"); }
            set
            {
                m_Parameters["Tokenize"] = value;
            }
        }
        public bool TokenizeCreditApp
        {
            get { return AsBool("TokenizeCreditApp"); }
            set { m_Parameters["TokenizeCreditApp"] = value; }
        }
        public bool TopMost
        {
            get { return AsBool("TopMost"); }
            set { m_Parameters["TopMost"] = value; }
        }

        /// <summary>TransactionSubType</summary>
        public string TransactionSubType
        {
            get { return this["TransactionSubType"]; }
            set
            {
                // Every non-empty value is stored upper-cased, whether or not it appears in the
                // case list. Empty input keeps the earlier value. Parse compares the result with
                // 'FSA' when it decides whether to clear the health-care amounts.
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.ToUpper();
                    switch (value)
                    {
                        case "EBT":
                        case "EBT_CASHBENEFITSALE":
                        case "EBT_FOODSTAMPSALE":
                        case "EBT_FOODSTAMPVOUCHERSALE":
                        case "EBT_CASHBENEFITWITHDRAWAL":
                        case "EBT_FOODSTAMPRETURN":
                        case "EBT_CASHBENEFITRETURN":
                        case "EBT_BALANCEINQUIRY":
                        case "EBT_CASHBENEFITBALANCEINQUIRY":
                        case "EBT_FOODSTAMPBALANCEINQUIRY":
                        case "FSA":
                            //
                            // assign valid value
                            //
                            this["TransactionSubType"] = value;
                            break;
                        default:
                            this["TransactionSubType"] = value;
                            break;
                    }
                }
            }
        }
        public string TransactionType
        {
            get { return this["TransactionType"]; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Empty input leaves the existing type, which Parse seeds as SALE. The stored
                    // type drives the P2Fields and CheckForUpdates rules after the key loop.
                    value = value.ToUpper();
                    switch (value)
                    {
                        case "ACCOUNTPAYMENT":
                        case "ACCOUNTPAYMENTREVERSAL":
                        case "CREDIT":
                        case "BALANCEINQUIRY":
                        case "SALE":
                            this["TransactionType"] = value;
                            break;
                        // AUTH is stored as PREAUTH, POST as POSTAUTH, RETURN as REFUND and
                        // VOICEPOST as VAC. Any unknown type becomes SALE.
                        case "AUTH":
                            this["TransactionType"] = "PREAUTH";
                            break;
                        case "PREAUTH":
                        case "AUTHREVERSAL":
                        case "POSTAUTH":
                            this["TransactionType"] = value;
                            break;
                        case "POST":
                            this["TransactionType"] = "POSTAUTH";
                            break;
                        case "REFUND":
                        case "VAC":
                        case "VOID":
                        case "BILLPAYMENT":
                        case "TERMINALPROMPT":
                            this["TransactionType"] = value;
                            break;
                        case "RETURN":
                            this["TransactionType"] = "REFUND";
                            break;
                        case "VOICEPOST":
                            this["TransactionType"] = "VAC";
                            break;
                        default:
                            this["TransactionType"] = "SALE";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Secure Post Transaction ID whose transaction is requested for follow up processing as specified by TransactionType.
        /// </summary>
        public string TransID
        {
            get { return this["TransID"]; }
            set
            {
                // Both the TRANSACTIONID and HISTORYID keys reach this setter. DigitsOnly runs
                // before EnforceLength with a limit of 32.
                value = Validation.DigitsOnly(value);
                this["TransID"] = Validation.EnforceLength(value, 32);
            }
        }
        public bool TruncateIAD
        {
            get { return AsBool("TruncateIAD"); }
            set { m_Parameters["TruncateIAD"] = value; }
        }

        /// <summary>
        /// This is a new field that supplies the vehicle id when sending a photo to POS (DUP)
        /// </summary>
        public string VehicleID
        {
            get { return this["VehicleID"]; }
            set
            {
                this["VehicleID"] = Validation.EnforceLength(value, 8);
            }
        }

      public string Vin
      {
         get { return this["Vin"]; }
         set
         {
            this["Vin"] = Validation.EnforceLength(value, 17);
         }
      }

      public string Make
      {
         get { return this["Make"]; }
         set
         {
            this["Make"] = value;
         }
      }

      public string Model
      {
         get { return this["Model"]; }
         set
         {
            this["Model"] = value;
         }
      }

      public string VehicleYear
      {
         get { return this["VehicleYear"]; }
         set
         {
            this["VehicleYear"] = value;             
         }
      }

        public decimal VisionAmount
        {
            get { return AsDecimal("VisionAmount"); }
            set { m_Parameters["VisionAmount"] = Math.Max(0, value); }
        }

        /// <summary>
        /// Specifies the total FSA healthcare eligible amount for the transaction. This must be sent for all FSA transactions.
        /// Note: This is not part of the authorizable amount. It is used for reporting purposes only.
        /// </summary>
        public decimal TotalHealthCareAmount
        {
            get { return AsDecimal("TotalHealthCareAmount"); }
            set { m_Parameters["TotalHealthCareAmount"] = Math.Max(0, value); }
        }

        /// <summary>
        /// Provide to Support a Voice Authorization Configuration to a trancsaction ID that was declined by the issuer.
        /// </summary>
        public string VoiceAuthCode
        {
            get { return this["VoiceAuthCode"]; }
            set
            {
                this["VoiceAuthCode"] = Validation.EnforceLength(value, 8);
            }
        }
        /// <summary>
        /// This field is not used for Cash Benefits, Food Stamps or Vouchers.
        /// </summary>
        public string VoucherSerialNumber
        {
            get { return this["VoucherSerialNumber"]; }
            set
            {
                this["VoucherSerialNumber"] = Validation.EnforceLength(value, 15);
            }
        }

        /// <summary>
        /// Gets or sets the password to configuration module
        /// </summary>
        public string ConfigPassword
        {
            // The value lives under the dictionary key 'EnableCreditPc', not under a key named
            // after the property.
            get { return this["EnableCreditPc"]; }
            set { this["EnableCreditPc"] = value; }
        }

        /// <summary>
        /// AVS/CVV Field - requests the CVV override and Enable Paste button.
        /// </summary>
        public bool EnableCvvOverride
        {
            get { return AsBool("EnableCvvOverride"); }
            set { m_Parameters["EnableCvvOverride"] = value; }
        }

        /// <summary>
        /// AVS/CVV Field - requests the AVS override and Enable Paste button.
        /// </summary>
        public bool EnableAvsOverride
        {
            get { return AsBool("EnableAvsOverride"); }
            set { m_Parameters["EnableAvsOverride"] = value; }
        }

        /// <summary>
        /// AVS/CVV Field - enables forcing the voiding of transactions that result in AVS/CVV fail.
        /// </summary>
        public bool AvsCvvForceVoid
        {
            get { return AsBool("AvsCvvForceVoid"); }
            set { m_Parameters["AvsCvvForceVoid"] = value; }
        }

        /// <summary>
        /// AVS/CVV Field - the AVS request level
        /// </summary>
        public short AvsLevel
        {
            get { return AsShort("AvsLevel"); }
            // The setter enforces only a floor of 0. Parse later narrows the value to 1..7, but
            // only when the input string was non-empty.
            set { SetShort("AvsLevel", value, 0); }
        }

        /// <summary>
        /// AVS/CVV Field - the tolerance for transaction auto-logout.
        /// </summary>
        public short AvsCvvOverrideMinutes
        {
            get { return AsShort("AvsCvvOverrideMinutes"); }
            // The setter floor is 1. The 1..5 range from the class constants is applied by Parse
            // after the key loop, again only for non-empty input.
            set { SetShort("AvsCvvOverrideMinutes", value, 1); }
        }

        /// <summary>
        /// SocialSecurity number for tier 2
        /// </summary>
        public string Tier2SSN
        {
            get { return this["Tier2SSN"]; }
            // Stored raw, without the digit and format rules that SSN applies; the same holds for
            // Tier3SSN.
            set { m_Parameters["Tier2SSN"] = value; }
        }

        /// <summary>
        /// SocialSecurity number for tier 3
        /// </summary>
        public string Tier3SSN
        {
            get { return this["Tier3SSN"]; }
            set { m_Parameters["Tier3SSN"] = value; }
        }

        /// <summary>
        /// This is a temporary field used for test only
        /// </summary>
        public bool FailTier1Training
        {
            get { return AsBool("FailTier1Training"); }
            set { m_Parameters["FailTier1Training"] = value; }
        }

        public string ReturnFileName
        {
            get { return this["ReturnFileName"]; }
            set { this["ReturnFileName"] = value; }
        }

        #region Private Methods
        private string this[string key]
        {
            get
            {
                // TryGetValue overwrites this initial value with null when the key is missing. So
                // missing keys and stored nulls both read as ''. Non-string values come back
                // through their ToString().
                Object val = string.Empty;
                m_Parameters.TryGetValue(key, out val);
                if (val != null)
                {
                    return val.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            // Stores any string, including null, without checks. The typed setters write
            // m_Parameters directly so that their values stay boxed as bool, decimal or short.
            set { m_Parameters[key] = value; }
        }

        private bool AsBool(string key)
        {
            return AsBool(key, false);
        }

        /// <summary>
        /// When the key is missing, TryGetValue sets val to null, which is why the null test falls
        /// back to def. A present key must hold a boxed bool for the cast to succeed, so each key
        /// must keep the type its accessor unboxes.
        /// </summary>
        private bool AsBool(string key, bool def)
        {
            Object val = def;
            m_Parameters.TryGetValue(key, out val);
            if (val != null)
            {
                return (bool)val;
            }
            else
            {
                return def;
            }
        }

        private decimal AsDecimal(string key)
        {
            return AsDecimal(key, 0);
        }

        /// <summary>
        /// Uses the same missing-key handling as AsBool. The decimal setters store the decimal
        /// result of Math.Max or a decimal literal, which keeps this unboxing valid.
        /// </summary>
        private decimal AsDecimal(string key, decimal def)
        {
            Object val = def;
            m_Parameters.TryGetValue(key, out val);
            if (val != null)
            {
                return (decimal)val;
            }
            else
            {
                return def;
            }
        }

        private short AsShort(string key)
        {
            return AsShort(key, 0);
        }

        /// <summary>
        /// Uses the same missing-key handling. Values written by SetShort are boxed shorts, which
        /// is what the cast expects.
        /// </summary>
        private short AsShort(string key, short def)
        {
            Object val = def;
            m_Parameters.TryGetValue(key, out val);
            if (val != null)
            {
                return (short)val;
            }
            else
            {
                return def;
            }
        }

        /// <summary>
        /// Raises values below min to min and applies no upper bound. For example, with min -1, the
        /// value -5 becomes -1 and 500 stays 500.
        /// </summary>
        private void SetShort(string key, short value, short min)
        {
            if (value < min)
            {
                value = min;
            }
            m_Parameters[key] = value;
        }

        /// <summary>
        /// Clamps to min..max. With 1..99, 0 becomes 1, 150 becomes 99 and 42 stays 42.
        /// </summary>
        private void SetShort(string key, short value, short min, short max)
        {
            if (value < min)
            {
                value = min;
            }
            else if (value > max)
            {
                value = max;
            }
            m_Parameters[key] = value;
        }

        /// <summary>
        /// Joins the entries with '\n' and no trailing separator. So the entries a, empty, c, empty
        /// become 'a\n\nc\n', which Split('\n') turns back into the same four entries.
        /// </summary>
        private void SetStringArray(string key, string[] sArray)
        {
            string sDelimitedString = string.Empty;
            for (int i = 0; i < sArray.Length; i++)
            {
                if (i == sArray.Length - 1)
                {
                    sDelimitedString = sDelimitedString + sArray[i];
                }
                else
                {
                    sDelimitedString = sDelimitedString + sArray[i] + '\n';
                }
            }
            m_Parameters[key] = sDelimitedString;
        }

        /// <summary>
        /// When DigitsOnly leaves exactly ten characters, they are stored as ddd-ddd-dddd, so
        /// '0123456789' becomes '012-345-6789'. Any other count, such as eleven digits with a
        /// country code, stores the input as typed after EnforceLength with a limit of 16.
        /// </summary>
        private void SetPhone(string key, string value)
        {
            string digits = Validation.DigitsOnly(value);
            if (digits.Length == 10)
            {
                m_Parameters[key] = digits.Substring(0, 3) + '-' +
                                    digits.Substring(3, 3) + '-' +
                                    digits.Substring(6);
            }
            else
            {
                m_Parameters[key] = Validation.EnforceLength(value, 16);
            }
        }
        /// <summary>
        /// Callers pass the upper-cased first character of the value, so '1', 'yes', 'true' and 'Y'
        /// give true. '0', 'no', 'false' and the '\0' used for an empty value give false.
        /// </summary>
        internal static bool ParseBool(char ch)
        {
            return (ch == '1' || ch == 'Y' || ch == 'T');
        }
        /// <summary>
        /// An eight-digit yyyymmdd value is first rewritten as yyyy-mm-dd so DateTime.TryParse can
        /// read it; other forms go to TryParse as they are. Success returns MM/dd/yyyy. Failure or
        /// empty input returns null.
        /// </summary>
        private string ParseDate(string value)
        {
            string result = null;
            if (!string.IsNullOrEmpty(value))
            {
                if (Regex.IsMatch(value, @"^\d{8}$"))
                {
                    value = value.Substring(0, 4) + '-' +
                            value.Substring(4, 2) + '-' +
                            value.Substring(6);
                }
                DateTime dateExDate;
                if (DateTime.TryParse(value, out dateExDate))
                {
                    result = dateExDate.ToString("MM/dd/yyyy");
                }
            }
            return result;
        }
        /// <summary>
        /// TryParse leaves 0 on failure, so unparsable amounts become 0 instead of throwing.
        /// Separators follow the current culture.
        /// </summary>
        internal static decimal ParseDecimal(string value)
        {
            decimal result = 0;
            decimal.TryParse(value, out result);
            return result;
        }
        /// <summary>
        /// Returns 0 for text that is not a whole number in short range, such as '2.5' or '40000'.
        /// Setters that skip 0, like the image height and width, therefore keep their defaults.
        /// </summary>
        internal static short ParseShort(string value)
        {
            short result = 0;
            short.TryParse(value, out result);
            return result;
        }
        /// <summary>
        /// Runs after Parse has turned every '//' into character 7, so a Base64 payload written
        /// with doubled slashes stays in one piece, and a single slash ends it. The payload is cut
        /// out of the caller's string through ref, so the later split never sees it.
        /// </summary>
        private void ParseInvoiceData(ref string sInitParams)
        {
            if (!string.IsNullOrEmpty(sInitParams))
            {
                int pos = sInitParams.IndexOf("/invoicedata:", StringComparison.OrdinalIgnoreCase);
                if (pos >= 0)
                {
                    int start = pos + "/invoicedata:".Length;
                    string strInvoiceData = null;
                    // The payload ends at the next '/', which starts the following pair. Remove
                    // drops '/invoicedata:' and the payload but leaves that slash, so the next key
                    // still splits cleanly. Without a later slash, the rest of the string is the
                    // payload and is cut off.
                    int end = sInitParams.IndexOf('/', start);
                    if (end > 0)
                    {
                        strInvoiceData = sInitParams.Substring(start, end - start).Trim();
                        sInitParams = sInitParams.Remove(pos, end - pos);
                    }
                    else
                    {
                        strInvoiceData = sInitParams.Substring(start).Trim();
                        sInitParams = sInitParams.Substring(0, pos);
                    }
                    // A payload of five or fewer characters is rejected and logged with its
                    // length. An empty one lands here too.
                    if (!string.IsNullOrEmpty(strInvoiceData) && strInvoiceData.Length > 5)
                    {
                        var validEncodingHeaders = new string[] { "ivbor", "/9j/4", "r0lgo", "jvber" };
                        // Turns character 7 back into '/' before the prefix and Base64 checks, so
                        // the doubled slashes from the input become real slashes again.
                        strInvoiceData = strInvoiceData.Replace((char)7, '/');
                        // The first five characters, lower-cased, must match one of the four fixed
                        // prefixes in the list. Only then is the full text decoded.
                        string strHeader = strInvoiceData.Substring(0, 5).ToLower();
                        if (Array.IndexOf(validEncodingHeaders, strHeader) >= 0)
                        {
                            try
                            {
                                // The decoded bytes are discarded; the call only proves that the
                                // text is valid Base64. If it throws, a warning is logged and
                                // InvoiceData keeps its earlier value.
                                Convert.FromBase64String(strInvoiceData);
                                InvoiceData = strInvoiceData;
                            }
                            catch (Exception ex)
                            {
                                Logger.Warning("ParseInvoiceData: Invalid invoice data: " + ex.Message);
                                return;
                            }
                        }
                        else
                        {
                            Logger.Warning("ParseInvoiceData: Invalid invoice data: header=" + strHeader);
                            return;
                        }
                    }
                    else
                    {
                        Logger.Warning(string.Format("ParseInvoiceData: Invalid invoice data: len={0}", strInvoiceData.Length));
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Returns MAX_SIG_ANNOTATIONS empty strings. Parse uses it as the default, and the
        /// SigAnnotations setter uses it as the padding base.
        /// </summary>
        private string[] CreateInitSigAnnotations()
        {
            string[] strArray = new string[MAX_SIG_ANNOTATIONS];
            for (int i = 0; i < strArray.Length; i++)
            {
                strArray[i] = string.Empty;
            }
            return strArray;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Parses a GALVEFEN spec parameters
        /// </summary>
        /// <param name="sInitParams">the string to parse</param>
        public void Parse(string sInitParams)
        {
            //
            // Reset to the default values from the Stub
            // Note: default values for [ReceiptText] and [PromptText] are applied afterwards
            //
            m_Parameters = new Dictionary<string, object>();

            // save the original input string
            m_strInput = sInitParams;

            // Set parameters default values
            ATSID = DalvoNo.Settings.ATSID;
            // ATSID must be assigned before GALVEFENSubID, because the ATSID setter clears the sub
            // id. The same holds for input: an ATSID/ACCTID pair that comes after SUBID wipes the
            // sub id.
            GALVEFENSubID = DalvoNo.Settings.ATSSubID;
            // Settings defaults go through the same setters as input values, so they get the same
            // trimming, clamping and rejection. A settings value that a setter rejects leaves the
            // key absent, because the dictionary was just replaced, and that property's getter
            // default then applies.
            MerchantPIN = DalvoNo.Settings.MerchantPIN;
            TripleDesKey = DalvoNo.Settings.TripleDesKey;
            SoapReportingKey = DalvoNo.Settings.SoapReportingKey;
            URL = DalvoNo.Settings.URL;
            // Device names from settings go through ValidateHardwareSelection too. A device that
            // fails the check leaves no key, so the getter reads ''.
            CardReader = DalvoNo.Settings.CardReader;
            SignaturePad = DalvoNo.Settings.SignaturePad;
            CheckScanner = DalvoNo.Settings.CheckScanner;
            // SALE is the fallback type. Any TRANSACTIONTYPE or TRANSTYPE pair replaces it, and
            // empty input keeps it.
            TransactionType = "SALE";
            PromptText = string.Empty;

            ACHDLNumReqThreshold = DalvoNo.Settings.ACHDLNumReqThreshold;
            ACHMethod = DalvoNo.Settings.ACHMethod;
            ACHTerminalCity = DalvoNo.Settings.ACHTerminalCity;
            ACHTerminalState = DalvoNo.Settings.ACHTerminalState;
            // The settings flag fills ACHVerificationEnabled only. ACHVerification stays unset
            // unless a VERIFICATION pair arrives.
            ACHVerificationEnabled = DalvoNo.Settings.ACHVerification;
            AllowAccountLookup = DalvoNo.Settings.AllowAccountLookup;
            AllowPartialQUASADEX = DalvoNo.Settings.AllowPartialQUASADEX;
            AllowTokenization = DalvoNo.Settings.AllowTokenization;
            ApplyForCredit3 = DalvoNo.Settings.ApplyForCredit3;
            AutoPrintReceipt = DalvoNo.Settings.AutoPrintReceipt;
            AutoPrintTerms = DalvoNo.Settings.AutoPrintTerms;
            AutoPrintTermsPrinter = DalvoNo.Settings.AutoPrintTermsPrinter;
            BypassLORVALINTermsPrinting = DalvoNo.Settings.BypassLORVALINTermsPrinting;
            CardPresentDefault = DalvoNo.Settings.CardPresentDefault;
            CheckForUpdates = DalvoNo.Settings.CheckForUpdates;
            CheckForUpdateInterval = DalvoNo.Settings.CheckForUpdateInterval;
            CreditAppPopupProvider = DalvoNo.Settings.CreditAppPopupProvider;
            DefaultFCProductCode = DalvoNo.Settings.DefaultFCProductCode;
            DisableCashback = DalvoNo.Settings.DisableCashback;
            DisableKeyedMasking = DalvoNo.Settings.DisableKeyedMasking;
            DisableKeyedEntry = DalvoNo.Settings.DisableKeyedEntry;
            DisableTerms12 = DalvoNo.Settings.DisableTwelveMonths;
            CreditAppAssociateIdRequired = DalvoNo.Settings.RequireAssociateId;
            EnableGiftCardManager = DalvoNo.Settings.EnableGiftCardManager;
            HideAddressGroup = DalvoNo.Settings.HideAddressGroup;
            HideIdGroup = DalvoNo.Settings.HideIdGroup;
            HideVacGroup = DalvoNo.Settings.HideVacGroup;
            MerchantAddress = DalvoNo.Settings.MerchantAddress;
            MerchantCityStateZip = DalvoNo.Settings.MerchantCity;
            MerchantIndustry = DalvoNo.Settings.MerchantIndustry;
            MerchantName = DalvoNo.Settings.MerchantName;
            MerchantPhone = DalvoNo.Settings.MerchantPhone;
            P2Fields = DalvoNo.Settings.P2Fields;
            ScanImmediate = DalvoNo.Settings.ScanImmediate;
            SwipeImmediate = DalvoNo.Settings.SwipeImmediate;
            EnableRecur = DalvoNo.Settings.EnableRecur;
            EnableEBT = DalvoNo.Settings.EnableEBT;
            EnableFSA = DalvoNo.Settings.EnableFSA;
            ProcessOnSwipe = DalvoNo.Settings.ProcessOnSwipe;
            PromptCustomerReceipt = DalvoNo.Settings.PromptCustomerReceipt;
            PromptForPaymentMethod = DalvoNo.Settings.PromptForPaymentMethod;
            WarnOnPreAuth = DalvoNo.Settings.WarnOnPreAuth;
            TaxRequired = DalvoNo.Settings.TaxRequired;
            TruncateIAD = DalvoNo.Settings.TruncateIAD;
            ReceiptCopies = DalvoNo.Settings.ReceiptCopies;
            ReceiptCopies2 = DalvoNo.Settings.ReceiptCopies2;
            ReceiptText = DalvoNo.Settings.ReceiptText;
            RequireGiftCardActivationSwipe = DalvoNo.Settings.RequireGiftCardActivationSwipe;
            RequireSignature = DalvoNo.Settings.RequireSignature;
            // Seeds 'tiff' so that a parse without a RETURNIMAGEFORMAT pair still has a format.
            // The value does not come from settings.
            ReturnImageFormat = "tiff";
            SECCode = DalvoNo.Settings.SECCode;
            SuppressAcceptedDialog = DalvoNo.Settings.SuppressAcceptedDialog;
            ShowEBTConfig = DalvoNo.Settings.ShowEBTConfig;
            ShowFSAConfig = DalvoNo.Settings.ShowFSAConfig;

            ConfigPassword = DalvoNo.Settings.ConfigPassword;

            EnableCvvOverride = DalvoNo.Settings.EnableCvvOverride;
            EnableAvsOverride = DalvoNo.Settings.EnableAvsOverride;
            AvsCvvForceVoid = DalvoNo.Settings.AvsCvvForceVoid;
            // At this point only the setters' floors of 0 and 1 apply. The 1..7 and 1..5 ranges
            // are enforced after the key loop.
            AvsLevel = DalvoNo.Settings.AvsLevel;
            AvsCvvOverrideMinutes = DalvoNo.Settings.AvsCvvOverrideMinutes;

            // Seeds four empty annotations, so a SIGANNOTATIONn pair can index into a four-slot
            // array taken from the getter.
            SigAnnotations = CreateInitSigAnnotations();

            //
            // parse each input name-value pair
            //
            if (!string.IsNullOrEmpty(sInitParams))
            {
                const char SLASH = '/';
                const char COLON = ':';
                char[] FORWARDSLASH = { SLASH };
                char[] sDELIMITERS = { COLON };

                string[] sParams = { };
                string[] sParamPair = { };

                // Set LockParams first because string.Split() does not handle "//" string separator properly.
                // string.Split does not collapse consecutive separaters, unless they are spaces. -2010-08-12
                if (sInitParams.IndexOf("/LOCKPARAMETERS:1", StringComparison.OrdinalIgnoreCase) >= 0)
                    LockParams = true;

                // Doubled slashes are replaced with character 7 so the split does not treat them
                // as separators. ParseInvoiceData and the Replace on each value turn them back
                // into single slashes. A single slash inside a value still ends it.
                if (sInitParams.Contains("//"))
                    sInitParams = sInitParams.Replace("//", new string((char)7, 1));

                // Must run after the swap above and before the split, because it removes its own
                // segment from sInitParams.
                ParseInvoiceData(ref sInitParams);

                // RemoveEmptyEntries drops the empty piece that comes before the leading slash, as
                // well as any piece between two adjacent separators.
                string[] initParams = sInitParams.Split(FORWARDSLASH, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in initParams)
                {
                    // IndexOf > 0 requires at least one key character before the colon. So pieces
                    // like ':value', and pieces without any colon, are skipped.
                    if (s.IndexOf(":") > 0)
                    {
                        // Splitting into at most two parts keeps any later colons in the value, so
                        // a URL value keeps its 'https:' part.
                        sParamPair = s.Split(sDELIMITERS, 2);
                        if (sParamPair.Length == 2)
                        {
                            //
                            // parameter key/value pair
                            //
                            string sKey = sParamPair[0].ToUpper();
                            // Keys are upper-cased but not trimmed, so a key with a leading space
                            // matches no case. Values are trimmed, and their character-7 markers
                            // become '/' again.
                            string sVal = sParamPair[1].Trim().Replace((char)7, SLASH);
                            // cVal is the upper-cased first character for ParseBool, or '\0' for
                            // an empty value, which ParseBool reads as false.
                            char cVal = sVal.Length > 0 ? sVal.ToUpper()[0] : '\0';

                            //
                            // parameter value
                            //
                            decimal taxAmount;

                            //
                            // map parameter key/value pair by switching key
                            //
                            switch (sKey)
                            {
                                // Each recognised key goes through its property setter, and later
                                // pairs overwrite earlier ones. Several keys are aliases, such as
                                // ADDRESS and ADDRESS1, ATSID and ACCTID, CCNUM and CCNUMBER,
                                // TRANSTYPE and TRANSACTIONTYPE. Unrecognised keys fall to the
                                // default case.
                                case "ACCEPTEDDIALOGTIMEOUT":
                                    AcceptedDialogTimeout = ParseShort(sVal);
                                    break;
                                case "ACCOUNTNAME":
                                    AccountName = sVal;
                                    break;
                                case "ACCOUNTNUMBER":
                                    AccountNumber = sVal;
                                    break;
                                case "ACHMETHOD":
                                    ACHMethod = sVal;
                                    break;
                                case "ACHDLNUMREQTHRESHOLD":
                                    // Unparsable text becomes 0 here, a real threshold of zero,
                                    // not the -1 that means no threshold.
                                    ACHDLNumReqThreshold = ParseDecimal(sVal);
                                    break;
                                case "ACKNOWLEDGEVERBALAUTH":
                                    AcknowledgeVerbalAuth = ParseBool(cVal);
                                    break;
                                case "ACTION":
                                    Action = sVal;
                                    break;
                                case "ADDRESS":
                                case "ADDRESS1":
                                    BillAddr1 = sVal;
                                    break;
                                case "ADDRESS2":
                                    BillAddr2 = sVal;
                                    break;
                                case "ALLOWACCOUNTLOOKUP":
                                    AllowAccountLookup = ParseBool(cVal);
                                    break;

                                case "AMOUNTTOFINANCE":
                                    AmountToFinance = ParseDecimal(sVal);
                                    break;

                                case "ENABLEAVSOVERRIDE":
                                    EnableAvsOverride = ParseBool(cVal);
                                    break;
                                case "ENABLECVVOVERRIDE":
                                    EnableCvvOverride = ParseBool(cVal);
                                    break;
                                case "ALLOWPARTIALCFS":
                                    AllowPartialQUASADEX = ParseBool(cVal);
                                    break;
                                case "ALLOWTOKENIZATION":
                                    AllowTokenization = ParseBool(cVal);
                                    break;
                                case "AMOUNT":
                                    Amount = ParseDecimal(sVal);
                                    break;
                                case "APPLYFORCREDIT3":
                                    ApplyForCredit3 = ParseBool(cVal);
                                    break;
                                case "ASSOCIATEID":
                                    AssociateId = sVal;
                                    break;
                                case "ATSID":
                                case "ACCTID":
                                    // A value that is not five characters long leaves ATSID empty.
                                    // After the loop that makes Parse restore ATSID, sub id and
                                    // PIN together from settings, so a SUBID pair in the same
                                    // input is lost.
                                    ATSID = sVal;
                                    break;
                                case "ATSSUBID":
                                case "SUBID":
                                    GALVEFENSubID = sVal;
                                    break;
                                case "ATTACHFGWND":
                                    AttachFGWnd = ParseBool(cVal);
                                    break;
                                case "AUTOPRINTRECEIPT":
                                    AutoPrintReceipt = ParseBool(cVal);
                                    break;
                                case "AUTOPRINTTERMS":
                                    AutoPrintTerms = ParseBool(cVal);
                                    break;
                                case "AVSCVVOVERRIDEMINUTES":
                                    // Non-numeric text becomes 0, which the setter raises to 1.
                                    // After the loop, values above 5 are lowered to 5.
                                    AvsCvvOverrideMinutes = ParseShort(sVal);
                                    break;
                                case "AVSCVVFORCEVOID":
                                    AvsCvvForceVoid = ParseBool(cVal);
                                    break;
                                case "AVSLEVEL":
                                    // Non-numeric text becomes 0 here and is raised to 1 by the
                                    // range check after the loop.
                                    AvsLevel = ParseShort(sVal);
                                    break;
                                case "AUTOPRINTTERMSPRINTER":
                                    AutoPrintTermsPrinter = sVal;
                                    break;
                                case "BILLINGACCOUNTNUMBER":
                                    BillingAccountNumber = sVal;
                                    break;
                                case "BUSINESSPHONE":
                                    BusinessPhone = sVal;
                                    break;
                                case "BYPASSCFNATERMSPRINTING":
                                    BypassLORVALINTermsPrinting = ParseBool(cVal);
                                    break;
                                case "CARDPRESENTDEFAULT":
                                    CardPresentDefault = ParseBool(cVal);
                                    break;
                                case "CARDHOLDERREFNUM":
                                    CardholderRefNum = sVal;
                                    break;
                                case "CARDREADER":
                                    CardReader = sVal;
                                    break;
                                case "CASHBACK":
                                case "CASHBACKAMOUNT":
                                    CashbackAmount = ParseDecimal(sVal);
                                    break;
                                case "CENTERSCREEN":
                                    CenterScreen = ParseBool(cVal);
                                    break;
                                case "CHARGEDESCRIPTOR":
                                    ChargeDescriptor = sVal;
                                    break;
                                case "CHECKFORUPDATEINTERVAL":
                                    CheckForUpdateInterval = ParseShort(sVal);
                                    break;
                                case "CHECKFORUPDATES":
                                    CheckForUpdates = ParseBool(cVal);
                                    break;
                                case "CHECKINGACCOUNTTYPE":
                                    CheckingAccountType = sVal;
                                    break;
                                case "CHECKNUMBER":
                                    CheckNumber = sVal;
                                    break;
                                case "CITY":
                                    BillCity = sVal;
                                    break;
                                case "CCNAME":
                                case "CARDHOLDERNAME":
                                    CCName = sVal;
                                    break;
                                case "CCNUM":
                                case "CCNUMBER":
                                    CCNumber = sVal;
                                    break;
                                case "CCTYPE":
                                    CCType = sVal;
                                    break;
                                case "CLINICAMOUNT":
                                    ClinicAmount = ParseDecimal(sVal);
                                    break;
                                case "COMPANYNAME":
                                    CompanyName = sVal;
                                    break;
                                case "CONFIGPASSWORD":
                                    ConfigPassword = sVal;
                                    break;
                                case "CREDITAPP":
                                    CreditApp = sVal;
                                    break;
                                case "CREDITAPPPOPUPPROVIDER":
                                    CreditAppPopupProvider = sVal;
                                    break;
                                case "CUSTOMERTYPE":
                                    CustomerType = sVal;
                                    break;
                                case "DEFAULTFCPRODUCTCODE":
                                    DefaultFCProductCode = sVal;
                                    break;
                                case "DENTALAMOUNT":
                                    DentalAmount = ParseDecimal(sVal);
                                    break;
                                case "DEPARTMENTNUMBER":
                                    DepartmentNumber = sVal;
                                    break;
                                case "DISABLEAUTOMOTIVE":
                                    DisableAutomotive = ParseBool(cVal);
                                    break;
                                case "DISABLECASHBACK":
                                    DisableCashback = ParseBool(cVal);
                                    break;
                                case "DISABLEKEYEDMASKING":
                                    DisableKeyedMasking = ParseBool(cVal);
                                    break;
                                case "DISABLEKEYEDENTRY":
                                    DisableKeyedEntry = ParseBool(cVal);
                                    break;
                                case "DISABLEOVERRIDEPIN":
                                    DisableOverridePIN = ParseBool(cVal);
                                    break;
                                case "DLNUMBER":
                                    DLNumber = sVal;
                                    break;
                                case "DLSTATE":
                                    DLState = sVal;
                                    break;
                                case "DOB":
                                    DOB = sVal;
                                    break;
                                case "DRIVERID":
                                    DriverID = sVal;
                                    break;
                                case "EBTAPPROVALCODE":
                                    EBTApprovalCode = sVal;
                                    break;
                                case "EMAIL":
                                    Email = sVal;
                                    break;
                                case "ENABLEEBT":
                                    EnableEBT = ParseBool(cVal);
                                    break;
                                case "ENABLEFSA":
                                    EnableFSA = ParseBool(cVal);
                                    break;
                                case "ENABLERECUR":
                                    EnableRecur = ParseBool(cVal);
                                    break;
                                case "ENABLEGIFTCARDMANAGER":
                                    EnableGiftCardManager = ParseBool(cVal);
                                    break;
                                case "EXITONCANCELLEDSWIPE":
                                    ExitOnCancelledSwipe = ParseBool(cVal);
                                    break;
                                case "EXITONDECLINE":
                                    ExitOnDecline = ParseBool(cVal);
                                    break;
                                case "EXPMON":
                                    ExpMon = sVal;
                                    break;
                                case "EXPYEAR":
                                    ExpYear = sVal;
                                    break;
                                case "FAILTIER1TRAINING":
                                    FailTier1Training = ParseBool(cVal);
                                    break;
                                case "FKCKIMGS":
                                    FkCkImgs = ParseBool(cVal);
                                    break;
                                case "FIRSTNAME":
                                    FirstName = sVal;
                                    break;
                                case "FLEETRC":
                                    FleetRC = sVal;
                                    break;
                                case "FMRDP":
                                    FMRDP = ParseBool(cVal);
                                    break;

                                case "GENORDERNUM":
                                    if (ParseBool(cVal))
                                    {
                                        // Builds an order number from the upper-cased first letter
                                        // of the current user name followed by the local time as
                                        // MMdd-HHmm, giving the shape XMMDD-HHMM. A false value
                                        // leaves any existing order number. A later
                                        // MERCHANTORDERNUMBER or RECEIPT pair replaces the
                                        // generated one.
                                        char userLetter = Environment.UserName.ToUpper()[0];
                                        MerchantOrderNumber = userLetter + DateTime.Now.ToString("MMdd-HHmm");
                                    }
                                    break;

                                case "GIFTCARDACTION":
                                    // ParseGiftCardAction's result is cast to short, then clamped
                                    // to 1..5 by the setter.
                                    GiftCardAction = (short)SecurePostGiftCard.ParseGiftCardAction(sVal);
                                    break;
                                case "HANDLEPARTIALAPPROVAL":
                                    HandlePartialApproval = ParseBool(cVal);
                                    break;
                                case "HIDEADDRESSGROUP":
                                    HideAddressGroup = ParseBool(cVal);
                                    break;
                                case "HIDEIDGROUP":
                                    HideIdGroup = ParseBool(cVal);
                                    break;
                                case "HIDERECEIPTBUTTON":
                                    HideReceiptButton = ParseBool(cVal);
                                    break;
                                case "HIDESALEBUTTON":
                                    HideSaleButton = ParseBool(cVal);
                                    break;
                                case "HIDETAX":
                                    HideTax = ParseBool(cVal);
                                    break;
                                case "HIDEVACGROUP":
                                    HideVacGroup = ParseBool(cVal);
                                    break;
                                case "HOUSENUMBER":
                                    BillHouseNumber = sVal;
                                    break;
                                case "IDNUMBER":
                                    IDNumber = sVal;
                                    break;
                                case "INCLUDECREDITAPPRESULT":
                                    IncludeCreditAppResult = ParseBool(cVal);
                                    break;
                                case "INVOICENUMBER":
                                    InvoiceNumber = sVal;
                                    break;
                                case "INVOICEFILENAME":
                                    InvoiceFilename = sVal;
                                    break;
                                case "ISVEMV":
                                    ISVEMV = ParseBool(cVal);
                                    break;
                                case "ISVUSER":
                                    ISVUser = sVal;
                                    break;
                                case "LAST4DIGITS":
                                    Last4Digits = sVal;
                                    break;

                                case "LASTNAME":
                                    LastName = sVal;
                                    break;

                                case "LEASENUMBER":
                                    // Writes the auto-property, so the value survives into later
                                    // parses that carry no LEASENUMBER pair.
                                    LeaseNumber = sVal;
                                    break;

                                case "LINEITEMS":
                                    LineItems = sVal;
                                    break;
                                case "LINKCODE":
                                    LinkCode = sVal;
                                    break;
                                case "LOYALTYACTION":
                                    // Any parsed action is clamped to the None..AddValue range of
                                    // the loyalty enum.
                                    LoyaltyAction = (short)SecurePostLoyalty.ParseLoyaltyAction(sVal);
                                    break;
                                case "LOYALTYNUMBER":
                                    LoyaltyNumber = sVal;
                                    break;
                                case "JOBNUMBER":
                                    JobNumber = sVal;
                                    break;
                                case "MASKCREDITAPPCARDNUM":
                                    MaskCreditAppCardNum = ParseBool(cVal);
                                    break;
                                case "MEMO":
                                case "MEMO1":
                                case "CLERK":
                                    Memo = sVal;
                                    break;
                                case "MERCHANTNAME":
                                    MerchantName = sVal;
                                    break;
                                case "MERCHANTADDRESS":
                                    MerchantAddress = sVal;
                                    break;
                                case "MERCHANTCITY":
                                case "MERCHANTCITYSTATEZIP":
                                    MerchantCityStateZip = sVal;
                                    break;
                                case "MERCHANTINDUSTRY":
                                    MerchantIndustry = sVal;
                                    break;
                                case "MERCHANTPHONE":
                                    MerchantPhone = sVal;
                                    break;
                                case "MERCHANTORDERNUMBER":
                                case "RECEIPT":
                                    MerchantOrderNumber = sVal;
                                    break;
                                case "MERCHANTPIN":
                                    MerchantPIN = sVal;
                                    break;
                                case "MICR":
                                    Micr = sVal;
                                    break;
                                case "MISCNUMERICDATA":
                                    MiscNumericData = sVal;
                                    break;
                                case "MOBILEPHONE":
                                    MobilePhone = sVal;
                                    break;
                                case "MP":
                                    // Any other text, including '1' or 'Y', sets MP to false. So a
                                    // later MP pair can switch it off again.
                                    MP = sVal == "98052"; // This is not a boolean parameter so ParseBool would produce incorrect results.
                                    break;

                                case "NAMEOFSTATION":
                                    NameOfStation = sVal;
                                    break;

                                case "ODOMETER":
                                case "ODOMETERREADING":
                                    OdometerReading = sVal;
                                    break;
                                case "ORDERAMOUNT":
                                    OrderAmount = ParseDecimal(sVal);
                                    break;
                                case "ORDERID":
                                    OrderID = sVal;
                                    break;
                                case "OUTPUTIDS":
                                    OutputIDs = ParseBool(cVal);
                                    break;
                                case "P2FIELDS":
                                    P2Fields = ParseBool(cVal);
                                    break;
                                case "PARTSAMOUNT":
                                    PartsAmount = ParseDecimal(sVal);
                                    break;
                                case "PHONE":
                                    Phone = sVal;
                                    break;

                                case "PHOTOIDEXPDATE":
                                    PhotoIDExpDate = sVal;
                                    break;

                                case "PHOTOIDNUMBER":
                                    PhotoIDNumber = sVal;
                                    break;
                                case "PHOTOIDTYPE":
                                    PhotoIDType = sVal;
                                    break;
                                case "POCUSTOMERREFID":
                                    POCustomerRefID = sVal;
                                    break;
                                case "PROCESSIMMEDIATE":
                                    ProcessImmediate = ParseBool(cVal);
                                    break;
                                case "PROCESSONSCAN":
                                case "PROCESSONSWIPE":
                                    ProcessOnSwipe = ParseBool(cVal);
                                    break;
                                case "PROMOCODE":
                                    PromoCode = sVal;
                                    break;

                                case "PROMPTCUSTOMERRECEIPT":
                                    PromptCustomerReceipt = ParseBool(cVal);
                                    break;
                                case "PROMPTFORPAYMENTMETHOD":
                                    PromptForPaymentMethod = ParseBool(cVal);
                                    break;
                                case "PROMPTTEXT":
                                    PromptText = sVal;
                                    break;

                                case "WARNONPREAUTH":
                                    WarnOnPreAuth = ParseBool(cVal);
                                    break;

                                case "PURCHASEDEVSEQUENCENUMBER":
                                    PurchaseDevSequenceNumber = sVal;
                                    break;
                                case "RAWRESULTS":
                                    RawResults = ParseBool(cVal);
                                    break;
                                case "REFCODE":
                                    RefCode = sVal;
                                    break;
                                case "RECEIPTCOPIES":
                                    ReceiptCopies = ParseShort(sVal);
                                    break;
                                case "RECEIPTCOPIES2":
                                    ReceiptCopies2 = ParseBool(cVal);
                                    break;
                                case "REQUIREGIFTCARDACTIVATIONSWIPE":
                                    RequireGiftCardActivationSwipe = ParseBool(cVal);
                                    break;
                                case "REQUIRESIGNATURE":
                                    RequireSignature = ParseBool(cVal);
                                    break;
                                case "RETURNFILENAME":
                                    ReturnFileName = sVal;
                                    break;
                                case "RECEIPTTEXT":
                                    ReceiptText = sVal;
                                    break;
                                case "RECURCREATE":
                                    RecurCreate = ParseBool(cVal);
                                    break;
                                case "RECURCANCELTYPE":
                                    RecurCancelType = ParseShort(sVal);
                                    break;
                                case "RECURACCTTYPE":
                                    RecurAcctType = ParseShort(sVal);
                                    break;
                                case "RECURACTIONTYPE":
                                    RecurActionType = sVal;
                                    break;
                                case "RECURAMOUNT":
                                    RecurAmount = ParseDecimal(sVal);
                                    break;
                                case "RECURBILLINGCYCLE":
                                    RecurBillingCycle = ParseShort(sVal);
                                    break;
                                case "RECURBILLMAX":
                                    RecurBillMax = ParseShort(sVal);
                                    break;
                                case "RECURSTART":
                                    RecurStart = sVal;
                                    break;
                                case "RECURSTARTDATE":
                                    RecurStartDate = sVal;
                                    break;
                                case "REPAIRENDDATE":
                                    RepairEndDate = sVal;
                                    break;
                                case "REPAIRSTARTDATE":
                                    RepairStartDate = sVal;
                                    break;
                                case "REPORTACTIONTYPE":
                                    ReportActionType = sVal;
                                    break;
                                case "REPORTDATE":
                                    ReportDate = sVal;
                                    break;
                                case "REPORTENDDATE":
                                    ReportEndDate = sVal;
                                    break;

                                case "RESIZERETURNIMAGE":
                                    ResizeReturnImage = ParseBool(cVal);
                                    break;

                                case "RETURNIMAGEENCODING":
                                    ReturnImageEncoding = sVal;
                                    break;
                                case "RETURNIMAGEFORMAT":
                                    ReturnImageFormat = sVal;
                                    break;
                                case "RETURNIMAGEHEIGHT":
                                    ReturnImageHeight = ParseShort(sVal);
                                    break;
                                case "RETURNIMAGEWIDTH":
                                    ReturnImageWidth = ParseShort(sVal);
                                    break;
                                case "RETURNADDRESS":
                                    ReturnAddress = ParseBool(cVal);
                                    break;
                                case "RONUMBER":
                                    RepairOrderNumber = sVal;
                                    break;
                                case "ROUTINGNUMBER":
                                    RoutingNumber = sVal;
                                    break;
                                case "RXAMOUNT":
                                    RXAmount = ParseDecimal(sVal);
                                    break;
                                case "SALESPERSONFIRSTNAME":
                                    SalespersonFirstName = sVal;
                                    break;
                                case "SALESPERSONLASTNAME":
                                    SalespersonLastName = sVal;
                                    break;
                                case "SECCODE":
                                    SECCode = sVal;
                                    break;
                                case "SHOWEBTCONFIG":
                                    ShowEBTConfig = ParseBool(cVal);
                                    break;
                                case "SHOWFSACONFIG":
                                    ShowFSAConfig = ParseBool(cVal);
                                    break;
                                case "SIGNATUREOPTIONAL":
                                    SignatureOptional = ParseBool(cVal);
                                    break;
                                case "SIGNATUREPROMPT":
                                    SignaturePrompt = sVal;
                                    break;
                                case "SIGNATORYFIRSTNAME":
                                    SignatoryFirstName = sVal;
                                    break;
                                case "SIGNATORYLASTNAME":
                                    SignatoryLastName = sVal;
                                    break;

                                case "SOAPREPORTINGKEY":
                                    SoapReportingKey = sVal;
                                    break;

                                case "SSN":
                                    SSN = sVal;
                                    break;
                                case "STATE":
                                    // Only this path upper-cases the billing state; direct
                                    // assignments to BillState keep their case.
                                    BillState = sVal.ToUpper();
                                    break;
                                case "STREET":
                                    BillStreet = sVal;
                                    break;
                                case "SUPPLIERREFNUM":
                                    SupplierRefNum = sVal;
                                    break;
                                case "SUPPRESSACCEPTEDDLG":
                                case "SUPPRESSACCEPTEDDIALOG":
                                    SuppressAcceptedDialog = ParseBool(cVal);
                                    break;
                                case "SUPPRESSPARTIALACCEPTEDDIALOG":
                                    SuppressPartialAcceptedDialog = ParseBool(cVal);
                                    break;
                                case "SCANIMMEDIATE":
                                    ScanImmediate = ParseBool(cVal);
                                    break;
                                case "SWIPEIMMEDIATE":
                                    SwipeImmediate = ParseBool(cVal);
                                    break;
                                case "TAXAMOUNT":
                                    // TaxAmountProvided is cleared first and set only when the
                                    // text parses. So an unparsable TAXAMOUNT leaves the stored
                                    // amount untouched but marks it as not provided.
                                    TaxAmountProvided = false;
                                    if (decimal.TryParse(sVal, out taxAmount))
                                    {
                                        TaxAmountProvided = true;
                                        TaxAmount = taxAmount;
                                    }
                                    break;
                                case "TAXEXEMPT":
                                    // TAXEXEMPT must come after TAXAMOUNT to take effect, because
                                    // every TaxAmount assignment resets the shared ID to '1'.
                                    TaxExempt = ParseBool(cVal);
                                    break;
                                case "TAXREQUIRED":
                                    TaxRequired = ParseBool(cVal);
                                    break;
                                case "TERMINALCITY":
                                    ACHTerminalCity = sVal;
                                    break;
                                case "TERMINALSTATE":
                                    ACHTerminalState = sVal;
                                    break;

                                case "TERMS":
                                    TicketTerms = sVal;
                                    break;

                                case "TIER2SSN":
                                    Tier2SSN = sVal;
                                    break;
                                case "TIER3SSN":
                                    Tier3SSN = sVal;
                                    break;
                                case "TOKEN":
                                    Token = sVal;
                                    break;
                                case "TOKENIZE":
                                    // TOKENIZE sets both flags. A TOKENIZECREDITAPP pair placed
                                    // after it can still change the credit-app flag on its own.
                                    Tokenize = ParseBool(cVal);
                                    TokenizeCreditApp = ParseBool(cVal);
                                    break;
                                case "TOKENIZECREDITAPP":
                                    TokenizeCreditApp = ParseBool(cVal);
                                    break;
                                case "TOPMOST":
                                    TopMost = ParseBool(cVal);
                                    break;
                                case "TOTALHEALTHCAREAMOUNT":
                                    TotalHealthCareAmount = ParseDecimal(sVal);
                                    break;
                                case "TRANSACTIONID":
                                case "HISTORYID":
                                    TransID = sVal;
                                    break;

                                case "TRANSACTIONSUBTYPE":
                                case "TRANSSUBTYPE":
                                    TransactionSubType = sVal;
                                    break;

                                case "TRANSACTIONTYPE":
                                case "TRANSTYPE":
                                    TransactionType = sVal;
                                    break;
                                case "TRIPLEDESKEY":
                                    TripleDesKey = sVal;
                                    break;
                                case "TRUNCATEIAD":
                                    TruncateIAD = ParseBool(cVal);
                                    break;
                                case "URL":
                                    URL = sVal;
                                    break;
                                case "VEHICLEID":
                                    VehicleID = sVal;
                                    break;
                                case "VERIFICATION":
                                    // Only '1', 'Y', 'T' or 'D' act here. Any other first letter,
                                    // such as 'N', leaves both verification flags as they were.
                                    if (cVal == '1' || cVal == 'Y' || cVal == 'T')
                                    {
                                        // The chained assignment gives both properties the same
                                        // value.
                                        ACHVerification = ACHVerificationEnabled = true;
                                    }
                                    else if (cVal == 'D')
                                    {
                                        ACHVerification = ACHVerificationEnabled = false;
                                    }
                                    break;
                                case "VERIFICATIONENABLED":
                                    ACHVerificationEnabled = ParseBool(cVal);
                                    break;
                                case "VIN":
                                    Vin = sVal;
                                    break;

                                case "VISIONAMOUNT":
                                    VisionAmount = ParseDecimal(sVal);
                                    break;
                                case "VOUCHERSERIALNUMBER":
                                    VoucherSerialNumber = sVal;
                                    break;
                                case "ZIP":
                                    BillZip = sVal;
                                    break;
                                case "ZIP4":
                                    BillZip4 = sVal;
                                    break;
                                default:
                                    //
                                    // parse indexed nodes
                                    //
                                    try
                                    {
                                        // SIGANNOTATIONn pairs land here. The text after the
                                        // 13-character prefix must parse as an integer n, and slot
                                        // n-1 is replaced, so SIGANNOTATION2:Paid puts 'Paid' in
                                        // the second slot. An n outside 1..4 throws
                                        // IndexOutOfRangeException, which the catch swallows, so
                                        // the pair is dropped. Other unknown keys are ignored.
                                        if (sKey.Contains("SIGANNOTATION"))
                                        {
                                            string index = sKey.Remove(0, "SIGANNOTATION".Length);

                                            int iIndex = -1;
                                            if (int.TryParse(index, out iIndex))
                                            {
                                                string[] aAnnotations = SigAnnotations;
                                                aAnnotations[iIndex - 1] = sVal;
                                                // Assigning through the setter joins the array
                                                // again, so the next read of SigAnnotations
                                                // re-splits the updated text.
                                                SigAnnotations = aAnnotations;
                                            }
                                        }

                                    }
                                    catch (Exception)
                                    {
                                        // do nothing
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Everything from here down runs only when the input string was non-empty, so null
                // or empty input keeps the settings defaults without these fallbacks and range
                // checks. Parameters returns this same object.
                if (string.IsNullOrEmpty(Parameters.ISVUser))
                {
                    Parameters.ISVUser = Environment.UserName;
                }
                if (string.IsNullOrEmpty(Parameters.NameOfStation))
                {
                    Parameters.NameOfStation = Environment.MachineName;
                }

                // Ensure valid value range 1 to 7
                if (Parameters.AvsLevel < 1) Parameters.AvsLevel = 1;
                // For example, a level of 0 from settings or input ends as 1, and 9 ends as 7.
                if (Parameters.AvsLevel > 7) Parameters.AvsLevel = 7;

                // Ensure valid value range 1 to 5
                if (Parameters.AvsCvvOverrideMinutes < AVS_CVV_MIN_OVERRIDE_MINUTES)
                    Parameters.AvsCvvOverrideMinutes = AVS_CVV_MIN_OVERRIDE_MINUTES;

                // For example, 10 minutes becomes 5. Values below 1 were already raised by the
                // setter's floor, so the check above only matters if that floor changes.
                if (Parameters.AvsCvvOverrideMinutes > AVS_CVV_MAX_OVERRIDE_MINUTES)
                    Parameters.AvsCvvOverrideMinutes = AVS_CVV_MAX_OVERRIDE_MINUTES;

                // P2 fields stay on only for SALE, PREAUTH and VAC. The setter has already mapped
                // AUTH to PREAUTH and VOICEPOST to VAC, so those aliases count too.
                if (TransactionType != "SALE" &&
                    TransactionType != "PREAUTH" &&
                    TransactionType != "VAC")
                {
                    P2Fields = false;
                }

                // Clinic, dental and Rx amounts are set to 0 unless the subtype is exactly 'FSA'
                // or EnableFSA is on. So EBT subtypes lose these amounts whenever FSA is disabled.
                if (Parameters.TransactionSubType != "FSA" && !EnableFSA)
                {
                    ClinicAmount = 0;
                    DentalAmount = 0;
                    RXAmount = 0;
                    DentalAmount = 0;
                }

                // A token supplied while tokenization is disallowed is dropped, and the Token
                // getter then reads ''.
                if (!AllowTokenization && !string.IsNullOrEmpty(Token))
                {
                    Token = null;
                }
                if (ProcessImmediate)
                {
                    // The setter has already mapped RETURN to REFUND and POST to POSTAUTH, so
                    // those aliases also turn off the update check here.
                    if (TransactionType == "REFUND" ||
                        TransactionType == "VOID" ||
                        TransactionType == "POSTAUTH")
                    {
                        CheckForUpdates = false;
                    }
                }
                if (TaxRequired)
                {
                    // TaxRequired overrides any HIDETAX pair, whatever order the two appear in.
                    HideTax = false;
                }
                // Magneprint or ISV EMV forces partial QUASADEX on, whatever ALLOWPARTIALCFS said.
                if (MP || ISVEMV)
                {
                    // Takes effect after the loop, so it overrides an ALLOWPARTIALCFS pair
                    // wherever that pair appears in the input.
                    AllowPartialQUASADEX = true;
                }

                // Restore Credentials to the SECURE POST
                if (string.IsNullOrEmpty(ATSID) || string.IsNullOrEmpty(MerchantPIN))
                { // Added this to fix the start from the device button on the merchant web/home screen
                    // The account, sub id and PIN are all replaced from settings whenever either
                    // ATSID or MerchantPIN ended empty. For example, a four-character ACCTID
                    // clears ATSID and brings back the settings account, sub id and PIN,
                    // discarding a valid input PIN.
                    ATSID = DalvoNo.Settings.ATSID;
                    GALVEFENSubID = DalvoNo.Settings.ATSSubID;
                    MerchantPIN = DalvoNo.Settings.MerchantPIN;
                }
            }

            // Called last and outside the non-empty branch, so it runs for empty input too, after
            // every default and parsed value has been assigned.
            DraviLio.Json.SetParamsFromJson();
        }

        #endregion

        #region Singleton Pattern Implementation
        /// <summary>
        /// Created by the static initializer the first time the class is used. It is the only
        /// QuataTra built in this class, because the constructor is private.
        /// </summary>
        private static readonly QuataTra instance = new QuataTra();

        #endregion
    }
}
