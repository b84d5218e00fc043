/*
 * Builds a fleet card from a keyed number or from swiped track text, names its network from the
 * first eight digits, and turns a two-character code into a service restriction number and a
 * service prompts bit mask. The track constructor cuts out track 1 (from % to ?) or track 2 (from
 * ; to ?) and hands the pieces to a per-network parser. The RC setter and RcInit re-derive both
 * values from the network's own digit tables. Prompt answers live in one dictionary behind
 * per-field properties that pad some values by network, so the card type must be set before any
 * answers are stored.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace IxtaNia
{
    internal class FleetCard
    {
        /// <summary>
        /// Static, so it is shared by every FleetCard rather than held per instance. When true,
        /// keyed Wright Express prompts depend on digits of the card number and swiped ones come
        /// from the two-digit prompt table. When false, keyed cards get 270 and swiped ones get 12.
        /// </summary>
        public static bool WEXVersion2 = true;

        /// <summary>
        /// The ServicePrompts bits under the names of the service prompts dialog's rows; each is
        /// the FleetCardServicePrompts bit of the field that row asks for.
        /// </summary>
        internal enum ePrompt
        {
            NONE = FleetCardServicePrompts.None,
            ODOMETER = FleetCardServicePrompts.OdometerReading,
            ID_VEHICLE = FleetCardServicePrompts.VehicleID,
            ID_DRIVER = FleetCardServicePrompts.DriverID,
            NUMBER_USER = FleetCardServicePrompts.DepartmentNumber,
            ID_USER = FleetCardServicePrompts.JobNumber,
            ID_LICENSE = FleetCardServicePrompts.DLNumber,
            MISC_NUMBER_CUST_INFO = FleetCardServicePrompts.MiscNumericData,
            SIGN = FleetCardServicePrompts.IDNumber,
            PurchaseDevSequenceNumber = FleetCardServicePrompts.PurchaseDevSequenceNumber,
            PONumber = FleetCardServicePrompts.PONumber
        }

        /// <summary>
        /// Network name compared by the switches and if-chains in this class, so "Visa Fleet",
        /// "MasterCard Fleet", "Fleet One", "FuelMan", "Voyager" and "Wright Express" must be
        /// spelled the same everywhere. Null means the number matched no range. Any other name,
        /// which RcInit can store, matches no case and leaves restrictions and prompts as they
        /// were.
        /// </summary>
        private string m_strCardType;
        private string m_strCardNumber;
        private string m_strCardHolder;
        /// <summary>
        /// The CardExpMonth setter keeps this as two digits, 01 to 12; the year field below is kept
        /// as four digits.
        /// </summary>
        private string m_strCardExpMonth;
        private string m_strCardExpYear;

        /// <summary>
        /// Two-character code whose first character selects the restriction value and whose second
        /// selects the prompts, the other way round for Voyager. FuelMan track parsing sets it to
        /// null.
        /// </summary>
        private string m_strRC;
        /// <summary>
        /// Both stay 0 until an RC, a track parser or SetGenericPrompts sets them. A digits-only
        /// card keeps 0 restrictions, and keeps 0 prompts unless it is Wright Express.
        /// </summary>
        private short m_nServiceRestrictions;
        private short m_nServicePrompts;

        /// <summary>
        /// Prompt answers keyed by property name, such as "DriverID". Each constructor creates it
        /// and ClearServicePrompts replaces it.
        /// </summary>
        private Dictionary<string, string> m_ServicePrompts;

        public string CardType
        {
            get { return m_strCardType;}
        }

        public string CardNumber
        {
            get { return m_strCardNumber; }
        }

        /// <summary>
        /// Set only by the track 1 parsers, so it stays null for keyed and track-2-only cards.
        /// </summary>
        public string CardHolder
        {
            get { return m_strCardHolder; }
        }

        /// <summary>
        /// Gives month/year as MM/YYYY only when both parts were accepted by their setters, and
        /// null otherwise, so a missing month or year hides the whole date.
        /// </summary>
        public string CardExp
        {
            get
            {
                if (!string.IsNullOrEmpty(m_strCardExpMonth) && !string.IsNullOrEmpty(m_strCardExpYear))
                    return m_strCardExpMonth + "/" + m_strCardExpYear;
                else
                    return null;
            }
        }

        public string CardExpMonth
        {
            get { return m_strCardExpMonth; }
            // Accepts 1 to 12 in any numeric form and stores it padded, so "7" and "007" both
            // become "07". Zero, 13, blank, null or non-numeric input is ignored and the previous
            // month stays.
            set 
            { 
                short nCardExpMonth;
                if (short.TryParse(value, out nCardExpMonth) && nCardExpMonth >= 1 && nCardExpMonth <= 12)
                    m_strCardExpMonth = nCardExpMonth.ToString("00");
            }
        }

        public string CardExpYear
        {
            get { return m_strCardExpYear; }
            // One- or two-digit years take the first two digits of the current system year as
            // their century, so "5" becomes that century followed by "05". Years above 2000 are
            // kept as written. Zero, 100 to 2000, negatives, non-numbers and values beyond short's
            // range are ignored, keeping the previous year.
            set 
            {
                short nCardExpYear;
                if (short.TryParse(value, out nCardExpYear) && nCardExpYear >= 1)
                {
                    if (nCardExpYear <= 99)
                        m_strCardExpYear = DateTime.Now.ToString("yyyy").Substring(0,2) + nCardExpYear.ToString("00");
                    else if (nCardExpYear > 2000)
                        m_strCardExpYear = nCardExpYear.ToString();
                }
            }
        }

        /// <summary>
        /// Setting the code immediately re-derives restrictions and prompts for the current card
        /// type. The type, and for Wright Express the card number, must therefore already be set;
        /// the constructor assigns RC last for this reason.
        /// </summary>
        public string RC
        {
            get { return m_strRC; }
            set
            {
                if (value == null)
                    value = "00";
                // Null becomes "00", short codes are left-padded and long ones are cut to their
                // first two characters, so "5" gives "05" and "123" gives "12". The branches below
                // read both characters by index, which this length allows.
                m_strRC = value.PadLeft(2, '0').Substring(0, 2);
                // A type not listed here, null included, keeps whatever restriction and prompt
                // values the object already had.
                switch (m_strCardType)
                {
                    case "Visa Fleet":
                        m_nServiceRestrictions = GetVisaFleetServiceRestrictions(m_strRC[0]);
                        m_nServicePrompts = GetVisaFleetServicePrompts(m_strRC[1]);
                        break;

                    case "MasterCard Fleet":
                        m_nServiceRestrictions = GetMasterCardFleetServiceRestrictions(m_strRC[0]);
                        m_nServicePrompts = GetMasterCardFleetServicePrompts(m_strRC[1]);
                        break;

                    case "Fleet One":
                        m_nServiceRestrictions = GetFleetOneServiceRestrictions(m_strRC[0]);
                        m_nServicePrompts = GetFleetOneServicePrompts(m_strRC[1]);
                        break;

                    case "FuelMan":
                        m_nServiceRestrictions = GetFuelManServiceRestrictions();
                        m_nServicePrompts = GetFuelManServicePrompts();
                        break;

                    case "Voyager":
                        // Voyager reads the pair reversed: the second character sets restrictions
                        // and the first sets prompts. RcInit builds its Voyager RC in the same
                        // prompt-first order.
                        m_nServiceRestrictions = GetVoyagerServiceRestrictions(m_strRC[1]);
                        m_nServicePrompts = GetVoyagerServicePrompts(m_strRC[0]);   
                        break;

                    case "Wright Express":
                        // Wright Express matches the whole two-character RC against "00", "02" and
                        // "04", and takes its prompts from the card number rather than from the
                        // RC.
                        m_nServiceRestrictions = GetWEXServiceRestrictions(m_strRC);
                        m_nServicePrompts = GetKeyedWEXServicePrompts(m_strCardNumber);
                        break;
                }
            }
        }

        public short ServiceRestrictions
        {
            get { return m_nServiceRestrictions; }
        }

        public short ServicePrompts
        {
            get { return m_nServicePrompts; }
        }

        /// <summary>
        /// False while the card type is null. This happens when the number matched no range or when
        /// the track text could not be split into the expected fields.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(m_strCardType); }
        }

        /// <summary>
        /// Returns the live dictionary, so callers see stored answers and can change them. After
        /// ClearServicePrompts, a reference returned earlier still holds the old entries.
        /// </summary>
        public Dictionary<string, string> ServicePromptAttributes
        {
            get { return m_ServicePrompts; }
        }

        public string DepartmentNumber
        {
            get { return this["DepartmentNumber"]; }
            set { this["DepartmentNumber"] = value; }
        }

        public string DLNumber
        {
            get { return this["DLNumber"]; }
            set { this["DLNumber"] = value; }
        }

        public string DriverID
        {
            get { return this["DriverID"]; }
            set 
            {
                // Pads to the network's fixed width: 5 for FuelMan, 6 for Voyager and 4 for Wright
                // Express, so "42" becomes "00042", "000042" or "0042". Padding never shortens
                // longer values. For these three networks null or empty stores an empty string;
                // other networks store the value unchanged, null included.
                switch (m_strCardType)
                {
                    case "FuelMan":
                        this["DriverID"] = (!string.IsNullOrEmpty(value) ? value.PadLeft(5,'0') : string.Empty);
                        break;
                    case "Voyager":
                        this["DriverID"] = (!string.IsNullOrEmpty(value) ? value.PadLeft(6, '0') : string.Empty);
                        break;
                    case "Wright Express":
                        this["DriverID"] = (!string.IsNullOrEmpty(value) ? value.PadLeft(4, '0') : string.Empty);
                        break;
                    default:
                        this["DriverID"] = value;
                        break;
                }
            }
        }

        public string IDNumber
        {
            get { return this["IDNumber"]; }
            set { this["IDNumber"] = value; }
        }

        public string JobNumber
        {
            get { return this["JobNumber"]; }
            set { this["JobNumber"] = value; }
        }

        public string MiscNumericData
        {
            get { return this["MiscNumericData"]; }
            set { this["MiscNumericData"] = value; }
        }


        public string OdometerReading
        {
            get { return this["OdometerReading"]; }
            set 
            {
                // Voyager odometers are padded to 7 characters, for example "1234" becomes
                // "0001234". Other networks store the value unchanged.
                if (m_strCardType == "Voyager")
                    this["OdometerReading"] = (string.IsNullOrEmpty(value)? string.Empty: value.PadLeft(7,'0'));
                else
                    this["OdometerReading"] = value; 
            }
        }

        public string PONumber   // Wright Express
        {
            get { return this["PONumber"]; }
            set { this["PONumber"] = value; }
        }

        public string PurchaseDevSequenceNumber
        {
            get { return this["PurchaseDevSequenceNumber"]; }
            // Padded to 5 characters on every network, so "7" is stored as "00007". Null or empty
            // is stored as an empty string.
            set { this["PurchaseDevSequenceNumber"] = (string.IsNullOrEmpty(value)? string.Empty: value.PadLeft(5, '0')); }
        }

        public string VehicleID
        {
            get { return this["VehicleID"]; }
            set { this["VehicleID"] = value; }
        }

        /// <summary>
        /// Routes a prompt name to the property of the same name so that its network padding
        /// applies, and returns what was actually stored. For example, "DriverID" with "42" on a
        /// FuelMan card returns "00042". Names are case-sensitive; an unknown name stores nothing
        /// and returns an empty string.
        /// </summary>
        public string SetServicePrompt(string strPrompt, string strValue)
        {
            string strPromptValue = string.Empty;
            switch (strPrompt)
            {
                case "DepartmentNumber":
                    DepartmentNumber = strValue;
                    strPromptValue = DepartmentNumber;
                    break;

                case "DLNumber":
                    DLNumber = strValue;
                    strPromptValue = DLNumber;
                    break;

                case "DriverID":
                    DriverID = strValue;
                    strPromptValue = DriverID;
                    break;

                case "IDNumber":
                    IDNumber = strValue;
                    strPromptValue = IDNumber;
                    break;

                case "JobNumber":
                    JobNumber = strValue;
                    strPromptValue = JobNumber;
                    break;

                case "MiscNumericData":
                    MiscNumericData = strValue;
                    strPromptValue = MiscNumericData;
                    break;

                case "OdometerReading":
                    OdometerReading = strValue;
                    strPromptValue = OdometerReading;
                    break;

                case "PONumber":
                    PONumber = strValue;
                    strPromptValue = PONumber;
                    break;

                case "PurchaseDevSequenceNumber":
                    PurchaseDevSequenceNumber = strValue;
                    strPromptValue = PurchaseDevSequenceNumber;
                    break;

                case "VehicleID":
                    VehicleID = strValue;
                    strPromptValue = VehicleID;
                    break;
            }
            return strPromptValue;
        }

        /// <summary>
        /// Starts a fresh, empty answer set; the card type, RC, restrictions and prompts are kept.
        /// </summary>
        public void ClearServicePrompts()
        {
            m_ServicePrompts = new Dictionary<string, string>();
        }


        /// <summary>
        /// Private indexer over the answer dictionary, used by each prompt property so that the
        /// property name doubles as the key.
        /// </summary>
        private string this[string key]
        {
            get 
            {
                string strValue = string.Empty;
                // When the key is missing, TryGetValue overwrites strValue with null, so an
                // unanswered prompt reads as null rather than as the empty string it was
                // initialised to.
                m_ServicePrompts.TryGetValue(key, out strValue);
                return strValue;
            }
            set 
            {
                // Overwrites any earlier answer for the key; null values are stored as given.
                m_ServicePrompts[key] = value;
            }
        }

        /// <summary>
        /// Keyed entry: the number goes through Validation.DigitsOnly, then the type is settled,
        /// then the RC is applied. An explicit type is kept only for five names; any other
        /// non-empty name is treated as "Visa Fleet". A null or empty type falls back to
        /// IdentifyCardType, which can leave the type null.
        /// </summary>
        public FleetCard(string strCardNumber, string strRC, string strCardType)
        {
            m_ServicePrompts = new Dictionary<string, string>();

            m_strCardNumber = Validation.DigitsOnly(strCardNumber);
            if (!string.IsNullOrEmpty(strCardType))
            {
                if (strCardType == "MasterCard Fleet" || strCardType == "Fleet One" || strCardType == "FuelMan" || strCardType == "Voyager" || strCardType == "Wright Express")
                    m_strCardType = strCardType;
                else
                    m_strCardType = "Visa Fleet";
            }
            else
                m_strCardType = IdentifyCardType(m_strCardNumber);
            // Must run after the type and number are set, because the RC setter reads both to
            // derive restrictions and prompts.
            RC = strRC;
        }

        /// <summary>
        /// Passes a null type, so the network always comes from the card number.
        /// </summary>
        public FleetCard(string strCardNumber, string strRC):this(strCardNumber, strRC, null)
        {
            return;
        }

        /// <summary>
        /// Accepts three inputs: a digits-only keyed number, track text holding a '?' end sentinel,
        /// or anything else, which leaves the type null and IsValid false. Track 1 is used whenever
        /// it contains '^'. If its fields then fail to split into three, track 2 is not tried.
        /// </summary>
        public FleetCard(string strCardTrack)
        {
            m_ServicePrompts = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(strCardTrack))
            {
                if (Regex.IsMatch(strCardTrack, @"^\d+$"))             // digits only fleet card number
                {
                    m_strCardNumber = Validation.DigitsOnly(strCardTrack);
                    // The pattern requires at least one digit, so the first character exists. One
                    // leading zero is dropped, so "0707138..." becomes "707138...".
                    if (m_strCardNumber[0] == '0')
                        m_strCardNumber = m_strCardNumber.Substring(1);
                    // No RC is applied on this path, so restrictions stay 0 and only Wright
                    // Express gets prompts, worked out from the card number.
                    m_strCardType = IdentifyCardType(m_strCardNumber);
                    if (m_strCardType == "Wright Express")
                        m_nServicePrompts = GetKeyedWEXServicePrompts(m_strCardNumber);
                }
                else if (strCardTrack.Contains("?"))
                {
                    string strTrack1 = null;
                    string strTrack2 = null;
                    if (strCardTrack.Contains(";"))
                    {
                        // Track 2 runs from the first ';' to the next '?', both sentinels
                        // included. With no '?' after the ';', IndexOf gives -1 and track 2 stays
                        // null.
                        int nPos = strCardTrack.IndexOf(';');
                        int nEndPos = strCardTrack.IndexOf('?',nPos);
                        if (nEndPos > nPos)
                            strTrack2 = strCardTrack.Substring(nPos, nEndPos - nPos + 1);
                    }
                    if (strCardTrack.Contains("%"))
                    {
                        // Track 1 is cut the same way, from the first '%' to the next '?'.
                        int nPos = strCardTrack.IndexOf('%');
                        int nEndPos = strCardTrack.IndexOf('?', nPos);
                        if (nEndPos > nPos)
                            strTrack1 = strCardTrack.Substring(nPos, nEndPos - nPos + 1);
                    }

                    if (!string.IsNullOrEmpty(strTrack1) && strTrack1.Contains("^"))
                    {
                        // Drops the two sentinels and splits on '^'. Exactly three fields are
                        // needed: the number, the holder name and the data that holds the expiry
                        // and codes. For "%B123^NAME^4567?" the fields are "B123", "NAME" and
                        // "4567".
                        string[] strFields = strTrack1.Substring(1,strTrack1.Length-2).Split('^');
                        if (strFields.Length == 3)
                        {
                            string strCardNum = Validation.DigitsOnly(strFields[0]);
                            // The length check guards the index when no digits remain; one leading
                            // zero is removed, as on the keyed path.
                            if (strCardNum.Length > 0 && strCardNum[0] == '0')
                                strCardNum = strCardNum.Substring(1);
                            string strCardHolder = strFields[1].Trim();
                            string strCardData = strFields[2].Trim();
                                
                            // A null result runs no parser, so only the prompt dictionary is set
                            // and the card stays invalid.
                            string strCardType = IdentifyCardType(strCardNum);
                            if (strCardType == "Visa Fleet")
                                ParseVisaFleetTrack1(strCardNum,strCardHolder,strCardData);
                            else if (strCardType == "MasterCard Fleet")
                                ParseMasterCardFleetTrack1(strCardNum,strCardHolder,strCardData);
                            else if (strCardType == "Fleet One")
                                ParseFleetOneTrack1(strCardNum,strCardHolder,strCardData);
                            else if (strCardType == "FuelMan")
                                ParseFuelManTrack1(strCardNum,strCardHolder,strCardData);
                            else if (strCardType == "Voyager")
                                ParseVoyagerTrack1(strCardNum,strCardHolder,strCardData);
                            else if (strCardType == "Wright Express")
                                ParseWrightExpressTrack1(strCardNum,strCardHolder,strCardData);
                        }
                    }
                    else if (!string.IsNullOrEmpty(strTrack2))
                    {
                        // Drops ';' and '?' and splits on '='. With exactly two parts, the left is
                        // the number and the right is the data, so ";123=4567?" gives "123" and
                        // "4567".
                        string[] strFields = strTrack2.Substring(1,strTrack2.Length-2).Split('=');
                        if (strFields.Length == 2)
                        {
                            string strCardNum = Validation.DigitsOnly(strFields[0]);
                            string strCardData = strFields[1].Trim();
                            string strCardType = IdentifyCardType(strCardNum);
                            if (strCardType == "Visa Fleet")
                                ParseVisaFleetTrack2(strCardNum, strCardData);
                            else if (strCardType == "MasterCard Fleet")
                                ParseMasterCardFleetTrack2(strCardNum, strCardData);
                            else if (strCardType == "Fleet One")
                                ParseFleetOneTrack2(strCardNum, strCardData);
                            else if (strCardType == "FuelMan")
                                ParseFuelManTrack2(strCardNum, strCardData);
                            else if (strCardType == "Voyager")
                                ParseVoyagerTrack2(strCardNum, strCardData);
                            else if (strCardType == "Wright Express")
                                ParseWrightExpressTrack2(strCardNum, strCardData);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Stores the type as given, without the checks the constructor applies, then builds the RC
        /// and re-derives restrictions and prompts. One-character restriction and prompt codes are
        /// joined restriction first, except for Voyager, where the prompt code comes first to match
        /// how its branch reads the pair. So "1" and "3" give "13" for Visa Fleet but "31" for
        /// Voyager; both take restrictions from '1' and prompts from '3'.
        /// </summary>
        public void RcInit(string strCardType, string strRC, string strPromptCode)
        {
            m_strCardType = strCardType;
            if (!string.IsNullOrEmpty(strRC) && !string.IsNullOrEmpty(strPromptCode) && strRC.Length == 1 && strPromptCode.Length == 1)
            {
                if (m_strCardType == "Voyager")
                    m_strRC = strPromptCode + strRC;
                else
                    m_strRC = strRC + strPromptCode;
            }
            else if (string.IsNullOrEmpty(strRC))
                m_strRC = "00";
            else
                m_strRC = strRC.PadLeft(2, '0').Substring(0, 2);
            // Same per-network derivation as the RC setter, except for Wright Express.
            switch (m_strCardType)
            {
                case "Visa Fleet":
                    m_nServiceRestrictions = GetVisaFleetServiceRestrictions(m_strRC[0]);
                    m_nServicePrompts = GetVisaFleetServicePrompts(m_strRC[1]);
                    break;

                case "MasterCard Fleet":
                    m_nServiceRestrictions = GetMasterCardFleetServiceRestrictions(m_strRC[0]);
                    m_nServicePrompts = GetMasterCardFleetServicePrompts(m_strRC[1]);
                    break;

                case "Fleet One":
                    m_nServiceRestrictions = GetFleetOneServiceRestrictions(m_strRC[0]);
                    m_nServicePrompts = GetFleetOneServicePrompts(m_strRC[1]);
                    break;

                case "FuelMan":
                    m_nServiceRestrictions = GetFuelManServiceRestrictions();
                    m_nServicePrompts = GetFuelManServicePrompts();
                    break;

                case "Voyager":
                    m_nServiceRestrictions = GetVoyagerServiceRestrictions(m_strRC[1]);
                    m_nServicePrompts = GetVoyagerServicePrompts(m_strRC[0]);
                    break;

                case "Wright Express":
                    m_nServiceRestrictions = GetWEXServiceRestrictions(m_strRC);
                    // Wright Express here ignores the card number and looks the whole prompt code
                    // up in the two-digit table, so a one-character prompt code yields 0 prompts.
                    m_nServicePrompts = GetKeyedWEXServicePrompts2(strPromptCode);
                    break;
            }
        }

        /// <summary>
        /// Needs more than eight characters, drops one leading zero, and reads the first eight as a
        /// number to test against each network's inclusive ranges. Those eight characters must be
        /// digits, because uint.Parse throws otherwise. A number starting 70713800 falls in a
        /// Wright Express range. Numbers of eight characters or fewer, or outside every range, give
        /// null.
        /// </summary>
        public static string IdentifyCardType(string strCardNumber)
        {
            string strCardType = null;
            if (!string.IsNullOrEmpty(strCardNumber) && strCardNumber.Length > 8)
            {
                // A nine-character number still leaves eight characters after the zero is dropped,
                // which is enough for the prefix.
                if (strCardNumber[0] == '0')
                    strCardNumber = strCardNumber.Substring(1);

                uint nCardPrefix = uint.Parse(strCardNumber.Substring(0, 8));
                if ((nCardPrefix >= 44846000 && nCardPrefix <= 44861199)
                    || (nCardPrefix >= 44861300 && nCardPrefix <= 44861599)
                    || (nCardPrefix >= 44861700 && nCardPrefix <= 44867499)
                    || (nCardPrefix >= 44867600 && nCardPrefix <= 44869999)
                    || (nCardPrefix >= 46140000 && nCardPrefix <= 46149999)
                    || (nCardPrefix >= 48070000 && nCardPrefix <= 48089999))
                    strCardType = "Visa Fleet";
                else if ((nCardPrefix >= 55323100 && nCardPrefix <= 55338099)
                    || (nCardPrefix >= 55610000 && nCardPrefix <= 55659999)
                    || (nCardPrefix >= 55670000 && nCardPrefix <= 55699999))
                    strCardType = "MasterCard Fleet";
                else if ((nCardPrefix >= 50148600 && nCardPrefix <= 50148699))
                    strCardType = "Fleet One";
                else if ((nCardPrefix >= 70764900 && nCardPrefix <= 70764999)
                    || (nCardPrefix >= 70768500 && nCardPrefix <= 70768599))
                    strCardType = "FuelMan";
                else if (nCardPrefix >= 70880000 && nCardPrefix <= 70889999)
                    strCardType = "Voyager";
                else if ((nCardPrefix >= 69004600 && nCardPrefix <= 69004606)
                    || (nCardPrefix >= 70713800 && nCardPrefix <= 70713899))
                    strCardType = "Wright Express";
            }
            return strCardType;
        }

        /// <summary>
        /// Runs the number through Validation.DigitsOnly first, then reports whether any network
        /// range matched.
        /// </summary>
        public static bool IsFleetCard(string strCardNumber)
        {
            strCardNumber = Validation.DigitsOnly(strCardNumber);
            return (!string.IsNullOrEmpty(IdentifyCardType(strCardNumber)));
        }

        /// <summary>
        /// Overwrites whatever the RC or track produced with fixed values, whatever the network.
        /// The answer dictionary and the RC are left unchanged.
        /// </summary>
        internal void SetGenericPrompts()
        {
            m_nServiceRestrictions = 1;
            m_nServicePrompts = 447;
        }

        /// <summary>
        /// Expects at least four characters in year-then-month order. Characters 0–1 go to
        /// CardExpYear and 2–3 to CardExpMonth, each through its validating setter, so a rejected
        /// half is ignored without affecting the other.
        /// </summary>
        private void SetCardExp(string strCardExp)
        {
            this.CardExpMonth = strCardExp.Substring(2, 2);
            this.CardExpYear = strCardExp.Substring(0, 2);
        }

        /// <summary>
        /// Track 1 adds only the holder name; the number and data are handled exactly as for track
        /// 2.
        /// </summary>
        private void ParseVisaFleetTrack1(string strCardNumber, string strCardHolder, string strCardData)
        {
            m_strCardHolder = strCardHolder;
            ParseVisaFleetTrack2(strCardNumber,strCardData);
        }

        /// <summary>
        /// Maps the first RC character: '1' gives 2, '2' gives 3, and anything else, non-digits
        /// included, gives 1.
        /// </summary>
        private short GetVisaFleetServiceRestrictions(char chRC)
        {
            short nServiceRestrictions = 1;
            switch (chRC)
            {
                case '1':
                    nServiceRestrictions = 2;
                    break;
                case '2':
                    nServiceRestrictions = 3;
                    break;
            }
            return nServiceRestrictions;
        }

        /// <summary>
        /// Maps the second RC character to a prompt mask. '0', '5', '7' to '9' and non-digits give
        /// 0.
        /// </summary>
        private short GetVisaFleetServicePrompts(char chRC)
        {
            short nServicePrompts;
            switch (chRC)
            {
                case '1':
                    nServicePrompts = 9;     // Odometer Reading(1) + Vehicle ID(8)
                    break;
                case '2':
                    nServicePrompts = 10;     // Odometer Reading(2) + Vehicle ID(8)
                    break;
                case '3':
                    nServicePrompts = 12;     // Odometer Reading(4) + Vehicle ID(8)
                    break;
                case '4':
                    nServicePrompts = 8;     // Vehicle ID(8)
                    break;
                case '6':
                    nServicePrompts = 1;     // Odometer Reading(1)
                    break;
                default:
                    nServicePrompts = 0;
                    break;
            }
            return nServicePrompts;
        }

        /// <summary>
        /// The data starts with the expiry as YYMM when its first four characters are digits. The
        /// RC is taken from the last two characters only when both are digits; otherwise RC,
        /// restrictions and prompts keep their earlier values. Data ending in "34" gives
        /// restrictions 1 from '3' and prompts 8 from '4'.
        /// </summary>
        private void ParseVisaFleetTrack2(string strCardNumber, string strCardData)
        {
            m_strCardType = "Visa Fleet";
            m_strCardNumber = strCardNumber;
            if (Regex.IsMatch(strCardData, @"^\d{4}"))
                SetCardExp(strCardData.Substring(0, 4));
            if (Regex.IsMatch(strCardData, @"\d{2}$"))
            {
                m_strRC = strCardData.Substring(strCardData.Length - 2);
                m_nServiceRestrictions = GetVisaFleetServiceRestrictions(m_strRC[0]);
                m_nServicePrompts = GetVisaFleetServicePrompts(m_strRC[1]);
            }
        }

        /// <summary>
        /// Only '2' raises the value, to 3; '1' and every other character give 1.
        /// </summary>
        private short GetMasterCardFleetServiceRestrictions(char chRC)
        {
            short nServiceRestrictions = 1;
            if (chRC == '2')
                nServiceRestrictions = 3;
            return nServiceRestrictions;
        }

        /// <summary>
        /// Same table as Visa Fleet, except that '6' is not recognised and gives 0.
        /// </summary>
        private short GetMasterCardFleetServicePrompts(char chRC)
        {
            short nServicePrompts;
            switch (chRC)
            {
                case '1':
                    nServicePrompts = 9;     // Odometer Reading(1) + Vehicle ID(8)
                    break;
                case '2':
                    nServicePrompts = 10;     // Odometer Reading(2) + Vehicle ID(8)
                    break;
                case '3':
                    nServicePrompts = 12;     // Odometer Reading(4) + Vehicle ID(8)
                    break;
                case '4':
                    nServicePrompts = 8;     // Vehicle ID(8)
                    break;
                default:
                    nServicePrompts = 0;
                    break;
            }
            return nServicePrompts;
        }

        private void ParseMasterCardFleetTrack1(string strCardNumber, string strCardHolder, string strCardData)
        {
            m_strCardHolder = strCardHolder;
            ParseMasterCardFleetTrack2(strCardNumber,strCardData);
        }


        /// <summary>
        /// Same layout as Visa Fleet track 2: a YYMM expiry at the start and the RC from the last
        /// two characters when they are digits.
        /// </summary>
        private void ParseMasterCardFleetTrack2(string strCardNumber, string strCardData)
        {
            m_strCardType = "MasterCard Fleet";
            m_strCardNumber = strCardNumber;
            if (Regex.IsMatch(strCardData, @"^\d{4}"))
                SetCardExp(strCardData.Substring(0, 4));
            if (Regex.IsMatch(strCardData, @"\d{2}$"))
            {
                m_strRC = strCardData.Substring(strCardData.Length - 2);
                m_nServiceRestrictions = GetMasterCardFleetServiceRestrictions(m_strRC[0]);
                m_nServicePrompts = GetMasterCardFleetServicePrompts(m_strRC[1]);
            }
        }

        private void ParseFleetOneTrack1(string strCardNumber, string strCardHolder, string strCardData)
        {
            m_strCardHolder = strCardHolder;
            ParseFleetOneTrack2(strCardNumber, strCardData);
        }

        /// <summary>
        /// Returns 1 whatever character is passed.
        /// </summary>
        private short GetFleetOneServiceRestrictions(char chRC)
        {
            return 1;
        }

        /// <summary>
        /// Only the second RC character matters: '5' adds 512 to the base 12, giving 524, and any
        /// other character leaves 12.
        /// </summary>
        private short GetFleetOneServicePrompts(char chRC)
        {
            short nServicePrompts = 12;                    // Job Number (8) + Generic 4-field data (4)
            if (chRC == '5')
                nServicePrompts += 512;                    // IPC data (+512)
            return nServicePrompts;
        }

        /// <summary>
        /// Fleet One takes its RC from the card number, at indexes 6–7, not from the track data. A
        /// number starting 50148605 gives RC "05", restrictions 1 and prompts 524. The number must
        /// have at least eight characters.
        /// </summary>
        private void ParseFleetOneTrack2(string strCardNumber, string strCardData)
        {
            m_strCardType = "Fleet One";
            m_strCardNumber = strCardNumber;
            if (Regex.IsMatch(strCardData, @"^\d{4}"))
                SetCardExp(strCardData.Substring(0, 4));
            m_strRC = strCardNumber.Substring(6, 2);
            m_nServiceRestrictions = GetFleetOneServiceRestrictions(m_strRC[0]);
            m_nServicePrompts = GetFleetOneServicePrompts(m_strRC[1]);
        }

        private void ParseFuelManTrack1(string strCardNumber, string strCardHolder, string strCardData)
        {
            m_strCardHolder = strCardHolder;
            ParseFuelManTrack2(strCardNumber, strCardData);
        }

        private short GetFuelManServiceRestrictions()
        {
            return 1;
        }

        private short GetFuelManServicePrompts()
        {
            return 12;                  // Job Number (8) + Generic 4-field data (4)
        }

        /// <summary>
        /// FuelMan cards carry no RC: it is set to null, so the RC property reads null, and fixed
        /// restriction and prompt values are used.
        /// </summary>
        private void ParseFuelManTrack2(string strCardNumber, string strCardData)
        {
            m_strCardType = "FuelMan";
            m_strCardNumber = strCardNumber;
            if (Regex.IsMatch(strCardData, @"^\d{4}"))
                SetCardExp(strCardData.Substring(0, 4));
            m_strRC = null;
            m_nServiceRestrictions = GetFuelManServiceRestrictions();
            m_nServicePrompts = GetFuelManServicePrompts();
        }

        private void ParseVoyagerTrack1(string strCardNumber, string strCardHolder, string strCardData)
        {
            m_strCardHolder = strCardHolder;
            ParseVoyagerTrack2(strCardNumber, strCardData);
        }

        /// <summary>
        /// Voyager restrictions come from the second RC character; only '1' gives 3, and anything
        /// else gives 1.
        /// </summary>
        private short GetVoyagerServiceRestrictions(char chRC)
        {
            short nServiceRestrictions = 1;
            if (chRC == '1')
                nServiceRestrictions = 3;
            return nServiceRestrictions;
        }

        /// <summary>
        /// Voyager prompts come from the first RC character; '1' to '3' map as noted, and anything
        /// else gives 0.
        /// </summary>
        private short GetVoyagerServicePrompts(char chRC)
        {
            short nServicePrompts;
            switch (chRC)
            {
                case '1':
                    nServicePrompts = 4;        // Odometer Reading(7)
                    break;
                case '2':
                    nServicePrompts = 8;        // Vehicle ID (7)
                    break;
                case '3':
                    nServicePrompts = 12;       // Odometer Reading(7) + Vehicle ID(7)
                    break;
                default:
                    nServicePrompts = 0;
                    break;
            }
            return nServicePrompts;
        }

        /// <summary>
        /// The RC sits right after the four-character expiry, at indexes 4–5 of the data, which
        /// must be at least six characters long. Data "YYMM31" gives RC "31", restrictions 3 from
        /// '1' and prompts 12 from '3'.
        /// </summary>
        private void ParseVoyagerTrack2(string strCardNumber, string strCardData)
        {
            m_strCardType = "Voyager";
            m_strCardNumber = strCardNumber;
            if (Regex.IsMatch(strCardData, @"^\d{4}"))
                SetCardExp(strCardData.Substring(0, 4));
            m_strRC = strCardData.Substring(4, 2);
            m_nServiceRestrictions = GetVoyagerServiceRestrictions(m_strRC[1]);
            m_nServicePrompts = GetVoyagerServicePrompts(m_strRC[0]);
        }

        /// <summary>
        /// Keyed Wright Express prompts start at 270. They change only when WEXVersion2 is set and
        /// the number has at least 19 digits: then the digits at indexes 10–11 equal to "01" give
        /// 258.
        /// </summary>
        private short GetKeyedWEXServicePrompts(string strCardNumber)
        {
            short nServicePrompts = 270;
            if (WEXVersion2 && strCardNumber.Length >= 19)
            {
                if (strCardNumber.Substring(10, 2) == "01")
                    nServicePrompts = 258;              // driver id (4) and purchase device sequence number (5)
                else
                    nServicePrompts = 270;              // driver id (4), purchase device sequence number (5) and po number (7)
            }
            return nServicePrompts;
        }

        /// <summary>
        /// Parses the whole prompt code as a number and looks it up in a table that repeats
        /// GetWEXServicePrompts for two-digit codes 10 to 51, so "23" gives 138, just as the digits
        /// '2' and '3' do. Leading zeros are accepted, so "023" also gives 138. Codes shorter than
        /// two characters and numbers outside 10–51 give 0.
        /// </summary>
        private short GetKeyedWEXServicePrompts2(string strPromptCode)
        {
            short nServicePrompts = 0;
            if (strPromptCode != null && strPromptCode.Length >= 2)
            {
                uint n = 0;
                // On a failed parse TryParse leaves n at 0, which matches no case and so gives 0.
                uint.TryParse(strPromptCode, out n);
                switch (n)
                {
                    case 10:
                        nServicePrompts = 12;                       //Odometer, VIN
                        break;

                    case 11:
                        nServicePrompts = 10;                       //Odometer
                        break;

                    case 12:
                        nServicePrompts = 8;                        //VIN
                        break;

                    case 13:
                        nServicePrompts = 6;                        //PO Number, VIN
                        break;

                    case 14:
                        nServicePrompts = 4;                        //PO Number
                        break;

                    case 15:
                        nServicePrompts = 2;                        //Vehicle ID Num
                        break;

                    case 16:
                        nServicePrompts = 20;                       //Driver Id, PO Num, VIN
                        break;

                    case 17:
                        nServicePrompts = 18;                       //Driver Id, PO Num
                        break;

                    case 18:
                        nServicePrompts = 14;                       //Driver Id, VIN
                        break;

                    case 19:
                        nServicePrompts = 28;                       //Driver Id, PO Num, Odometer, VIN
                        break;

                    case 20:
                        nServicePrompts = 26;                       //Driver Id, PO Num, Odometer
                        break;

                    case 21:
                        nServicePrompts = 25;                       //Driver Id, PO Num, Odometer
                        break;

                    case 22:
                        nServicePrompts = 140;                      //Dept No
                        break;

                    case 23:
                        nServicePrompts = 138;                      //PO Number
                        break;

                    case 24:
                        nServicePrompts = 148;                      //Odometer
                        break;

                    case 25:
                        nServicePrompts = 146;                      //Driver Id
                        break;

                    case 26:
                        nServicePrompts = 1;                        //Dept Num, Driver Id
                        break;

                    case 27:
                        nServicePrompts = 9;                        //Dept Num, VIN
                        break;

                    case 28:
                        nServicePrompts = 13;                       //Dept Num, Driver ID, VIN
                        break;

                    case 29:
                        nServicePrompts = 138;                      //PO Num
                        break;

                    case 30:
                        nServicePrompts = 137;                      //PO Num
                        break;

                    case 31:
                        nServicePrompts = 137;                      //PO Num
                        break;

                    case 32:
                        nServicePrompts = 17;                       //Driver ID, Odometer
                        break;

                    case 33:
                        nServicePrompts = 3;                        //Odometer Num
                        break;

                    case 34:
                        nServicePrompts = 5;                        //VIN
                        break;

                    case 35:
                        nServicePrompts = 36;                       //PO Number, Odometer
                        break;

                    case 36:
                        nServicePrompts = 33;                       //PO Num
                        break;

                    case 37:
                        nServicePrompts = 34;                       //Odometer
                        break;

                    case 38:
                        nServicePrompts = 44;                       //Driver Id, Odometer
                        break;

                    case 39:
                        nServicePrompts = 41;                       //Driver Id
                        break;

                    case 40:
                        nServicePrompts = 42;                       //Driver Id
                        break;

                    case 41:
                        nServicePrompts = 32;                       //Driver Id
                        break;

                    case 42:
                        nServicePrompts = 161;                      //PO Number
                        break;

                    case 43:
                        nServicePrompts = 162;                      //PO Number
                        break;

                    case 44:
                        nServicePrompts = 164;                      //PO Number
                        break;

                    case 45:
                        nServicePrompts = 133;                      //Dept No, Odometer
                        break;

                    case 46:
                        nServicePrompts = 193;                      //PO Number, Odometer
                        break;

                    case 47:
                        nServicePrompts = 194;                      //PO Number
                        break;

                    case 48:
                        nServicePrompts = 128;                      //Dept Num
                        break;

                    case 49:
                        nServicePrompts = 132;                      //Dept Num
                        break;

                    case 50:
                        nServicePrompts = 129;                      //Dept Num
                        break;

                    case 51:                                        
                        nServicePrompts = 130;                      //Dept Num
                        break;
                }
            }
            return nServicePrompts;
        }

        /// <summary>
        /// Compares the whole two-character code: "00" gives 3, "02" gives 4, "04" gives 5, and
        /// every other value, such as "01" or "20", gives 1.
        /// </summary>
        private short GetWEXServiceRestrictions(string strRC)
        {
            short nServiceRestrictions;
            switch (strRC)
            {
                case "00":
                    nServiceRestrictions = 3;
                    break;
                case "02":
                    nServiceRestrictions = 4;
                    break;
                case "04":
                    nServiceRestrictions = 5;
                    break;
                default:
                    nServiceRestrictions = 1;
                    break;
            }
            return nServiceRestrictions;
        }

        /// <summary>
        /// With WEXVersion2 off, every pair gives 12. With it on, the two characters act as the
        /// tens and units of a code from 10 to 51. Any other pair, such as a first digit of '0' or
        /// above '5', or "52", gives 0.
        /// </summary>
        private short GetWEXServicePrompts(char chPromptDigit1, char chPromptDigit2)
        {
            short nServicePrompts = 12;                     // ODOMETER,VIN if (!WEXVersion2)
            if (WEXVersion2)
            {
                nServicePrompts = 0;
                switch (chPromptDigit1)
                {
                    case '1':
                        switch (chPromptDigit2)
                        {
                            case '0':
                                nServicePrompts = 12;                       //Odometer, VIN
                                break;

                            case '1':
                                nServicePrompts = 10;                       //Odometer
                                break;

                            case '2':
                                nServicePrompts = 8;                        //VIN
                                break;

                            case '3':
                                nServicePrompts = 6;                        //PO Number, VIN
                                break;

                            case '4':
                                nServicePrompts = 4;                        //PO Number
                                break;

                            case '5':
                                nServicePrompts = 2;                        //Vehicle ID Num
                                break;

                            case '6':
                                nServicePrompts = 20;                       //Driver Id, PO Num, VIN
                                break;

                            case '7':
                                nServicePrompts = 18;                       //Driver Id, PO Num
                                break;

                            case '8':
                                nServicePrompts = 14;                       //Driver Id, VIN
                                break;

                            case '9':
                                nServicePrompts = 28;                       //Driver Id, PO Num, Odometer, VIN
                                break;
                        }
                        break;

                    case '2':
                        switch (chPromptDigit2)
                        {
                            case '0':
                                nServicePrompts = 26;                       //Driver Id, PO Num, Odometer
                                break;

                            case '1':
                                nServicePrompts = 25;                       //Driver Id, PO Num, Odometer
                                break;

                            case '2':
                                nServicePrompts = 140;                      //Dept No
                                break;

                            case '3':
                                nServicePrompts = 138;                      //PO Number
                                break;

                            case '4':
                                nServicePrompts = 148;                      //Odometer
                                break;

                            case '5':
                                nServicePrompts = 146;                      //Driver Id
                                break;

                            case '6':
                                nServicePrompts = 1;                        //Dept Num, Driver Id
                                break;

                            case '7':
                                nServicePrompts = 9;                        //Dept Num, VIN
                                break;

                            case '8':
                                nServicePrompts = 13;                       //Dept Num, Driver ID, VIN
                                break;

                            case '9':
                                nServicePrompts = 138;                      //PO Num
                                break;
                        }
                        break;

                    case '3':
                        switch (chPromptDigit2)
                        {
                            case '0':
                                nServicePrompts = 137;                      //PO Num
                                break;

                            case '1':
                                nServicePrompts = 137;                      //PO Num
                                break;

                            case '2':
                                nServicePrompts = 17;                       //Driver ID, Odometer
                                break;

                            case '3':
                                nServicePrompts = 3;                        //Odometer Num
                                break;

                            case '4':
                                nServicePrompts = 5;                        //VIN
                                break;

                            case '5':
                                nServicePrompts = 36;                       //PO Number, Odometer
                                break;

                            case '6':
                                nServicePrompts = 33;                       //PO Num
                                break;

                            case '7':
                                nServicePrompts = 34;                       //Odometer
                                break;

                            case '8':
                                nServicePrompts = 44;                       //Driver Id, Odometer
                                break;

                            case '9':
                                nServicePrompts = 41;                       //Driver Id
                                break;
                        }
                        break;

                    case '4':
                        switch (chPromptDigit2)
                        {
                            case '0':
                                nServicePrompts = 42;                       //Driver Id
                                break;

                            case '1':
                                nServicePrompts = 32;                       //Driver Id
                                break;

                            case '2':
                                nServicePrompts = 161;                      //PO Number
                                break;

                            case '3':
                                nServicePrompts = 162;                      //PO Number
                                break;

                            case '4':
                                nServicePrompts = 164;                      //PO Number
                                break;

                            case '5':
                                nServicePrompts = 133;                      //Dept No, Odometer
                                break;

                            case '6':
                                nServicePrompts = 193;                      //PO Number, Odometer
                                break;

                            case '7':
                                nServicePrompts = 194;                      //PO Number
                                break;

                            case '8':
                                nServicePrompts = 128;                      //Dept Num
                                break;

                            case '9':
                                nServicePrompts = 132;                      //Dept Num
                                break;
                        }
                        break;

                    case'5':
                        switch (chPromptDigit2)
                        {
                            case '0':
                                nServicePrompts = 129;                      //Dept Num
                                break;

                            case '1':
                                nServicePrompts = 130;                      //Dept Num
                                break;
                        }
                        break;
                }
            }
            return nServicePrompts;
        }

        private void ParseWrightExpressTrack1(string strCardNumber, string strCardHolder, string strCardData)
        {
            m_strCardHolder = strCardHolder;
            ParseWrightExpressTrack2(strCardNumber, strCardData);
        }

        /// <summary>
        /// When the data is longer than 14 characters, the code reads a restriction character at
        /// index 4, a two-character code at indexes 5–6 that sets the restriction value, and the
        /// prompt character in last place. Shorter data sets only the expiry. With '2' at index 4,
        /// "02" at 5–6 and a final '3', RC is "23", restrictions are 4 and prompts are 138 when
        /// WEXVersion2 is on.
        /// </summary>
        private void ParseWrightExpressTrack2(string strCardNumber, string strCardData)
        {
            m_strCardType = "Wright Express";
            m_strCardNumber = strCardNumber;

            if (Regex.IsMatch(strCardData, @"^\d{4}"))
                SetCardExp(strCardData.Substring(0, 4));
            
            if (strCardData.Length > 14)
            {
                char chRestrictionCode = strCardData[4];
                string strRC = strCardData.Substring(5, 2);
                string strDeviceA = strCardData.Substring(7, 5);
                string strDeviceB = strCardData.Substring(12, 2);
                char chPromptCode = strCardData[strCardData.Length - 1];

                // Built from the two characters that select the prompts, not from the substring
                // used for the restrictions.
                m_strRC = new string(new char[]{chRestrictionCode,chPromptCode});
                m_nServiceRestrictions = GetWEXServiceRestrictions(strRC);
                m_nServicePrompts = GetWEXServicePrompts(chRestrictionCode, chPromptCode);           
            }
        }
    }
}
