/*
 * Turns raw card-swipe text into track strings, a card number, a cardholder name and an expiry,
 * and works out whether the data came from an encrypting reader. Parse is the entry point. It
 * clears all state, rewrites a few known input prefixes, and cuts the track 1 and track 2
 * substrings out with regexes. It then lets ParseTrack1, or failing that ParseTrack2, fill the
 * number, name and expiry. Last, it builds SwipeData according to the reader type.
 * NormalizeSwipeResult is meant to run after Parse and copies those results into a SwipeResult,
 * while the static helpers need no instance.
 */
using System;
using System.Text.RegularExpressions;

namespace IxtaNia
{
    /// <summary>
    /// An instance holds the results of one Parse call; each later Parse clears and overwrites
    /// them.
    /// </summary>
    internal class TrackParser
    {
        #region Consts, Enums, Static Members
        /// <summary>
        /// Matches one or more digits and nothing else, so an empty string gives false and a null
        /// argument makes IsMatch throw.
        /// </summary>
        private static readonly Regex m_regexNumeric = new Regex(@"^\d+$");

        // need to use the wildcard ^%.+\? for Track1/2 to account for track data from non-US card readers (ex:Japan)
        // for Track1, since the magnetic stripe on non-US cards have a format where field separators is something else other than the format code B
        private static readonly Regex m_regexTrack1Data = new Regex(@"(%B?[^\?]+\?)");
        /// <summary>
        /// Captures from the first ';' up to and including the next '?', which is the raw track 2
        /// block.
        /// </summary>
        private static readonly Regex m_regexTrack2Data = new Regex(@"(;[^\?]+\?)");

        // Track1 with format code B
        private static readonly Regex m_regexTrack1 = new Regex(@"%B?(?<ccnum>[^\^]*)\^(?<cardholder>[^\^]*)\^(?<ccexp>\d{4})?.*\?");
        // Track1JP with format code B, field separator '&' (ex: Japan Track1 data, while Track2 is the same format as the US)
        private static readonly Regex m_regexTrack1jp = new Regex(@"%B?(?<ccnum>[^&]*)&(?<cardholder>[^&]*)&(?<ccexp>\d{4})?.*\?");
        // Track2 with field separator of '=' or '^'
        private static readonly Regex m_regexTrack2 = new Regex(@";(?<ccnum>[^=\^]*)[=\^]?(?<ccexp>\d{4})?.*\?");
        /// <summary>
        /// Matches keyboard-style swipes with no sentinels. A leading 'B' and digits are followed
        /// by a '^' name '^', then track 1 leftovers up to '=', and the rest is treated as track 2
        /// leftovers.
        /// </summary>
        private static readonly Regex m_regexCherryKeyboard = new Regex(@"^B(?<ccnum>\d+)\^(?<cardholder>[^\^]*)\^(?<t1etc>[^=]*)=(?<t2etc>.*)");

        /// <summary>
        /// These values are cast to and from int throughout, and IsEncrypted treats any value above
        /// None as encrypted, so the numbers themselves carry meaning.
        /// </summary>
        public enum EncryptedReaderTypes
        {
            None = 0,

            // Encryption Type 1
            MagTek = 1,
            MagTekIPad = 2,
            IDTech = 3,
            Ingenico = 4,
            Other5 = 5,
            Other6 = 6,

            // TDES 64 BIT Key DUKPT, AES 128 Key variant, Includes KSN
            VeriFoneMX = 7,

            // TDES 144 BIT Key DUKPT, AES 256 Key variant, Includes KSN
            Other8 = 8,
            
            // AES 128 bit Key DUKPT, Includes KSN
            MagTekeDynamo=9,

            IngenicoTetra = 12,
        }

        internal const string CFNABIN = "589409";
        /// <summary>
        /// Several six-digit prefixes are packed into one string separated by a comma and a space,
        /// not held as separate values.
        /// </summary>
        internal const string GoodyearBINs = "603551, 601181, 775300, 775301, 775302, 775309";
        internal const string DriveCardBIN = "603551112";
        internal const string NorleTraBIN6 = "601918";
        internal const string NorleTraBIN8 = "60205203";
        internal const string MasterLubeBIN = "603359";


        /// <summary>
        /// A null argument throws instead of returning false, because the regex is applied
        /// directly.
        /// </summary>
        public static bool IsDigitsOnly(string strValue)
        {
            return m_regexNumeric.IsMatch(strValue);
        }

        /// <summary>
        /// Null or empty input returns an empty string; for example, "4111-1111 11" becomes
        /// "411111111".
        /// </summary>
        public static string DigitsOnly(string strInput)
        {
            var ret = string.Empty;
            if (!string.IsNullOrEmpty(strInput))
                ret = Regex.Replace(strInput, @"\D", string.Empty);

            return ret;
        }

        // mask all except last 4 digits of CCNumber
        public static string MaskCCNumber(string strCCNumber)
        {
            // Keeps the last four characters and left-pads them with 'X' back to the original
            // length, so "4111111111111111" becomes "XXXXXXXXXXXX1111". Null or strings of four
            // characters or fewer are returned unchanged.
            if (strCCNumber != null && strCCNumber.Length > 4)
            {
                strCCNumber = strCCNumber.Substring(strCCNumber.Length - 4, 4).PadLeft(strCCNumber.Length, 'X');
                if (strCCNumber.Contains("*"))
                    strCCNumber = strCCNumber.Replace('*', 'X');
            }
            return strCCNumber;
        }

        /// <summary>
        /// The checks run in order, so text containing both ':' and '|' is reported as Ingenico.
        /// Text with neither marker counts as VeriFoneMX only when it is longer than 100 characters
        /// and starts with that exact prefix; otherwise it returns false with None.
        /// </summary>
        public static bool IsEncryptedSwipeData(string strSwipeData, out int nEncryptedReaderType)
        {
            var r = false;
            nEncryptedReaderType = (int)EncryptedReaderTypes.None;

            if (!string.IsNullOrEmpty(strSwipeData))
            {
                if (strSwipeData.Contains(":")) // Ingenico
                {
                    r = true;
                    nEncryptedReaderType = (int)EncryptedReaderTypes.Ingenico;
                }
                else if (strSwipeData.Contains("|")) // MagTek etc.
                {
                    r = true;
                    nEncryptedReaderType = (int)EncryptedReaderTypes.MagTek;
                }
                else if (strSwipeData.Length > 100 && strSwipeData.StartsWith("02 45 30 37")) // VeriFoneMX
                {
                    r = true;
                    nEncryptedReaderType = (int)EncryptedReaderTypes.VeriFoneMX;
                }
            }

            return r;
        }

        /// <summary>
        /// True only when SigData is non-null and contains the literal marker text; the card data
        /// itself is not inspected.
        /// </summary>
        public static bool IsContactless(SwipeResult r)
        {
            var isContactless=r.SigData != null && r.SigData.Contains("Contactless=1");
            return isContactless;
        }
        #endregion

        #region Member Vars
        /// <summary>
        /// These are null only before the first Parse, because Parse sets each of them to an empty
        /// string before validating its input.
        /// </summary>
        private string m_strTrack1 = null;
        private string m_strTrack2 = null;
        private string m_strTrack3 = null;

        private string m_strSwipeData = null;
        private string m_strCCName = null;
        private string m_strCCNumber = null;
        private string m_strCCExpMo = null;
        private string m_strCCExpYr = null;
        /// <summary>
        /// Starts from the constructor argument, but Parse can replace it with MagTek or
        /// VeriFoneMX, and NormalizeSwipeResult can upgrade Ingenico to IngenicoTetra.
        /// </summary>
        private EncryptedReaderTypes m_nEncryptedReaderType = EncryptedReaderTypes.None;
        private string m_strLastError = null;
        #endregion

        #region Public Members
        public string LastError
        {
            get { return m_strLastError; }
        }

        /// <summary>
        /// Empty after a failed Parse. After a successful one it holds either the tracks, the raw
        /// input, Track3 alone, or a colon-joined form, depending on the branch Parse took.
        /// </summary>
        public string SwipeData // get from card
        {
            get // we don't set internally, we build
            {
                return m_strSwipeData;
            }
        }

        public int EncryptedReaderType
        {
            get { return (int)m_nEncryptedReaderType; }
        }

        public bool IsEncrypted
        {
            get { return ((int)m_nEncryptedReaderType > (int)EncryptedReaderTypes.None); }
        }

        public string Track1
        {
            get { return m_strTrack1; }
        }
        public string Track2
        {
            get { return m_strTrack2; }
        }
        /// <summary>
        /// The only writable property; setting it does not rebuild SwipeData, but
        /// EncryptedSwipeData reads the new value.
        /// </summary>
        public string Track3
        {
            get { return m_strTrack3; }
            set { m_strTrack3 = value; }
        }

        public string CCName
        {
            get { return m_strCCName; }
        }
        public string CCNumber
        {
            get { return m_strCCNumber; }
        }

        public string CCExpMo
        {
            get { return m_strCCExpMo; }
        }
        public string CCExpYr
        {
            get { return m_strCCExpYr; }
        }

        // Format it how the various services expect it
        public string EncryptedSwipeData
        {
            get
            {
                // Uses the same layout as Parse. IngenicoTetra puts a colon between all three
                // tracks, while every other type joins Track1 and Track2 directly and adds one
                // colon before Track3.
                var strSwipeData = EncryptedReaderType == (int)EncryptedReaderTypes.IngenicoTetra ? Track1 + ":" + Track2 + ":" + Track3 : Track1 + Track2 + ":" + Track3;
                return strSwipeData;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The int is cast to the enum without a range check, so any positive number, defined or
        /// not, makes IsEncrypted true.
        /// </summary>
        public TrackParser(int encryptedReaderType=(int)EncryptedReaderTypes.None)
        {
            m_nEncryptedReaderType = (EncryptedReaderTypes)encryptedReaderType;
        }
        #endregion

        #region Public Functions
        public bool Parse(string strSwipeData)
        {
            return Parse(strSwipeData, null);
        }

        /// <summary>
        /// Returns true when a card number was found. On false, SwipeData and Track3 stay empty,
        /// though Track1 or Track2 may still hold matched text.
        /// </summary>
        public bool Parse(string strSwipeData, string strTrack3)
        {
            var r = false;

            m_strLastError = string.Empty;

            m_strSwipeData = string.Empty;
            m_strTrack1 = string.Empty;
            m_strTrack2 = string.Empty;
            m_strTrack3 = string.Empty;

            m_strCCName = string.Empty;
            m_strCCNumber = string.Empty;
            m_strCCExpMo = string.Empty;
            m_strCCExpYr = string.Empty;
            // Every field was cleared above, so an empty input leaves nothing from an earlier
            // parse behind.
            if (string.IsNullOrEmpty(strSwipeData))
                return r;

            // Keyed-in digits with optional spaces become a bare track 2, so "4111 1111" gives
            // CCNumber "41111111" and Track2 ";41111111?". No expiry or name is set.
            if (Regex.IsMatch(strSwipeData, @"^[0-9 ]+$")) // digits only
            {
                r = true; // swipe will occur first
                m_strCCNumber = strSwipeData.Replace(" ", string.Empty);
                m_strTrack2 = ";" + m_strCCNumber + "?";
                m_strSwipeData = m_strTrack2;
            }
            else
            {
                // Only the first matching rewrite runs. "5B…" becomes "%B…", "%0…" becomes "%B…",
                // a bare 'B' line with no sentinels is rebuilt by FixCherrySwipe, and a doubled
                // ';;' loses one ';'.
                if (strSwipeData.StartsWith("5B")) // "%"
                    strSwipeData = "%" + strSwipeData.Substring(1);
                else if (strSwipeData.StartsWith("%0")) // "%0/%B" "B0/B" 
                    strSwipeData = "%B" + strSwipeData.Substring(2);
                else if (strSwipeData.StartsWith("B") && !strSwipeData.Contains(";") && !strSwipeData.Contains("?")) // "B" 
                    FixCherrySwipe(ref strSwipeData);
                else if (strSwipeData.StartsWith(";;"))  // card swiped at firefox inside form on first swipe?
                    strSwipeData = strSwipeData.Substring(1);

                // Each track regex takes only its first match, so extra blocks after it are
                // ignored.
                Match match = m_regexTrack1Data.Match(strSwipeData); // regex
                if (match.Success)
                    m_strTrack1 = match.Groups[0].Value;

                match = m_regexTrack2Data.Match(strSwipeData);
                if (match.Success)
                    m_strTrack2 = match.Groups[0].Value;

                // Short-circuit order matters here. ParseTrack2 runs only when track 1 yields no
                // card number, so a good track 1 decides the number and expiry.
                r = ParseTrack1(m_strTrack1) || ParseTrack2(m_strTrack2);
            }

            if (r)
            {
                if (!string.IsNullOrEmpty(strTrack3))
                    m_strTrack3 = strTrack3;

                // This uses the Track3 argument, not the cleared field. A colon in it selects the
                // composed layout, and the reader type becomes Ingenico only when none was given
                // to the constructor.
                if (!string.IsNullOrEmpty(strTrack3) && m_strTrack3.Contains(":")) // Ingenico or MagTek device
                {
                    m_strSwipeData = EncryptedReaderType == (int)EncryptedReaderTypes.IngenicoTetra ? m_strTrack1 + ":" + m_strTrack2 + ":" + m_strTrack3 : m_strTrack1 + m_strTrack2 + ":" + m_strTrack3;
                    if (m_nEncryptedReaderType == EncryptedReaderTypes.None)
                        m_nEncryptedReaderType = EncryptedReaderTypes.Ingenico;
                    // Example: a 10-digit number "0123456789" is stored as "123456789".
                    if (m_strCCNumber.Length == 10 && m_strCCNumber[0] == '0') 
                        m_strCCNumber = m_strCCNumber.Substring(1); // Ingenico SDI5 swiping Discover, which seems to need a leading '0' to pass VeriFoneMX
                }
                else if (strSwipeData.Contains("|"))  // MagTek
                {
                    // Keeps the whole normalized input, not just the matched tracks, and forces
                    // the MagTek type regardless of the constructor value.
                    m_strSwipeData = strSwipeData;
                    m_nEncryptedReaderType = EncryptedReaderTypes.MagTek;

                }
                else if (!string.IsNullOrEmpty(strTrack3)) // VeriFoneMX
                {
                    // Reached when Track3 is present but has no colon: SwipeData becomes Track3
                    // alone and the type is forced to VeriFoneMX.
                    m_strSwipeData = strTrack3;
                    m_nEncryptedReaderType = EncryptedReaderTypes.VeriFoneMX;

                }
                else
                    m_strSwipeData = m_strTrack1 + m_strTrack2;
            }
            return r;
        }

        /// <summary>
        /// Fills only blank tracks in swipeResult from this parser, so non-empty tracks already in
        /// the result are kept.
        /// </summary>
        public void NormalizeSwipeResult(ref SwipeResult swipeResult, int reader)
        {
            // the webpos dialog will black out track1 and track2, but track3 and SwipeData will still contain them
            if (string.IsNullOrEmpty(swipeResult.Track1) && !string.IsNullOrEmpty(Track1))
                swipeResult.Track1 = Track1;
            if (string.IsNullOrEmpty(swipeResult.Track2) && !string.IsNullOrEmpty(Track2))
                swipeResult.Track2 = Track2;
            // For encrypted data, SwipeData comes from the parser, except that an eDynamo reader
            // argument uses Track3 instead. Unencrypted results are rebuilt from the result's own
            // tracks.
            if (IsEncrypted)
            {
                swipeResult.SwipeData = SwipeData;
                if (reader == (int)EncryptedReaderTypes.MagTekeDynamo)
                    swipeResult.SwipeData = Track3;
                // Changing the type here alters later EncryptedSwipeData output, but SwipeData,
                // already built by Parse, is not rebuilt.
                if (EncryptedReaderType == (int)EncryptedReaderTypes.Ingenico && reader == (int)EncryptedReaderTypes.IngenicoTetra)
                    m_nEncryptedReaderType = EncryptedReaderTypes.IngenicoTetra;
            }
            else
                swipeResult.SwipeData = swipeResult.Track1 + swipeResult.Track2;
            // When Track3 held only the card number, SwipeData would equal CCNumber, so it falls
            // back to the joined tracks.
            if (swipeResult.SwipeData == CCNumber) // Track3 ended up going to swipedata
                swipeResult.SwipeData = swipeResult.Track1 + swipeResult.Track2;

        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// The input is read as YYMM, and only the first four characters are used. The return value
        /// is ignored by both callers, so a bad month simply leaves the expiry fields as they were.
        /// </summary>
        private bool SetCCExp(string strCCExp)
        {
            var r = false;
            // actual YYMM
            if (strCCExp != null && strCCExp.Length >= 4)
            {
                var ccExpMo = strCCExp.Substring(2, 2);
                var ccExpYr = strCCExp.Substring(0, 2);

                // Track regexes capture this group only as four digits or nothing, and the length
                // check above skips the empty case, so the parse sees digits.
                var mo=int.Parse(ccExpMo);
                if (mo > 0 && mo < 13)
                {
                    r = true;
                    m_strCCExpMo = ccExpMo;
                    // The century comes from today's year, so "2512" gives month "12" and a year
                    // made of the current century's two digits followed by "25".
                    m_strCCExpYr = DateTime.Today.ToString("yyyy").Substring(0, 2) + ccExpYr;
                }
            }
            return r;
        }

        /// <summary>
        /// Public and callable on its own, but it does not reset fields, so values from an earlier
        /// parse can remain when it fails.
        /// </summary>
        public bool ParseTrack1(string strTrack1)
        {
            var r = false;

            if (string.IsNullOrEmpty(strTrack1))
                return r;

            string strCCNumber = null;
            string strCardholder = null;
            string strCCExp = null;

            var match = m_regexTrack1.Match(strTrack1);
            if (match.Success)
            {
                strCCNumber = DigitsOnly(match.Groups["ccnum"].Value);
                strCardholder = match.Groups["cardholder"].Value.Trim();
                strCCExp = match.Groups["ccexp"].Value;
            }
            else
            {
                // Tried only after the '^' layout fails; this one uses '&' as the field separator.
                match = m_regexTrack1jp.Match(strTrack1); // Japanese card readers
                if (match.Success)
                {
                    strCCNumber = DigitsOnly(match.Groups["ccnum"].Value);
                    strCardholder = match.Groups["cardholder"].Value.Trim();
                    strCCExp = match.Groups["ccexp"].Value;
                }
            }

            // The expiry is applied only when a card number was found. The name below is stored
            // even without a number, although the method then returns false.
            if (!string.IsNullOrEmpty(strCCNumber) && strCCNumber.Length > 0)
            {
                r = true;
                m_strCCNumber = strCCNumber;
                SetCCExp(strCCExp);
            }
            if (strCardholder != null && strCardholder.Length > 0)
            {
                // "DOE/JOHN" becomes "JOHN DOE"; with more than one '/', only the first two parts
                // are kept.
                if (strCardholder.IndexOf('/') >= 0) // LastName/FirstName
                {
                    var names = strCardholder.Split('/');
                    strCardholder = names[1].Trim() + " " + names[0].Trim();
                }
                // A card reading "MANUAL ENTRY" takes QuataTra.Parameters.CCName instead, when
                // that value is non-empty.
                m_strCCName = (strCardholder.Trim() == "MANUAL ENTRY") && !string.IsNullOrEmpty(QuataTra.Parameters.CCName) ? QuataTra.Parameters.CCName : strCardholder.Trim();
            }
            return r;
        }

        public bool ParseTrack2(string strTrack2)
        {
            var r = false;

            if (string.IsNullOrEmpty(strTrack2))
                return r;

            // Example: ";4111111111111111=2512101?" gives the number "4111111111111111" and the
            // expiry "2512".
            var match = m_regexTrack2.Match(strTrack2);
            if (match.Success)
            {
                var strCCNumber = DigitsOnly(match.Groups["ccnum"].Value);
                if (strCCNumber != null && strCCNumber.Length > 0)
                {
                    r = true;
                    m_strCCNumber = strCCNumber;
                    SetCCExp(match.Groups["ccexp"].Value);
                }
            }

            return r;
        }

        /// <summary>
        /// On no match or an empty number the input is left untouched. Parse ignores the return
        /// value and just tries the track regexes on whatever string results.
        /// </summary>
        private bool FixCherrySwipe(ref string strSwipeData)
        {
            var r = false;

            var match = m_regexCherryKeyboard.Match(strSwipeData);
            if (match.Success)
            {
                var strCCNumber = match.Groups["ccnum"].Value;
                if (!string.IsNullOrEmpty(strCCNumber))
                {
                    var strCardholder = match.Groups["cardholder"].Value;

                    var t1etc = match.Groups["t1etc"].Value;
                    var t2etc = match.Groups["t2etc"].Value;

                    // Drops any copy of the card number from the track 1 leftovers before they are
                    // rebuilt into a track.
                    if (!string.IsNullOrEmpty(t1etc) && t1etc.Contains(strCCNumber))
                        t1etc = t1etc.Replace(strCCNumber, string.Empty);

                    string strNewSwipeData = null;
                    // Example: "B41^DOE^2512101=2512999" becomes "%B41^DOE^2512101?;41=2512999?".
                    // With no track 1 leftovers, only the track 2 part is produced, since a null
                    // string concatenates as empty.
                    if (!string.IsNullOrEmpty(t1etc))
                        strNewSwipeData = "%B" + strCCNumber + "^" + strCardholder + "^" + t1etc + "?";

                    if (!string.IsNullOrEmpty(t2etc))
                        strNewSwipeData = strNewSwipeData + ";" + strCCNumber + "=" + t2etc + "?";

                    r = !string.IsNullOrEmpty(strNewSwipeData);
                    if (r)
                        strSwipeData = strNewSwipeData;
                }
            }
            return r;
        }
        #endregion
    }
}
