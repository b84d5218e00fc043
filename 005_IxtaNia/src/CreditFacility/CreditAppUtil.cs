/*
 * Maps the many names a credit application can go by (short codes such as "CFSS", stored
 * descriptions and fixed aliases) onto a fixed set of lenders, then uses that mapping to pick apps
 * per tier and to build flags, prompts, texts and prefill values for a credit flow. Nearly every
 * method goes through the Is* name checks, which compare ignoring case against literals and
 * entries of CreditAppTypes.CreditAppDescriptions. AreNamesOfSameApp pairs those checks so a
 * request and a setting match by lender rather than by text. DalvoNo.Settings supplies allowed
 * processors, card ID types and tier defaults, and QuataTra.Parameters supplies request state;
 * both are read afresh on each call. ConfigureCreditApps and DefaultApp choose apps tier by tier,
 * falling back through FindSupportedAppInTier, and GenerateCreditFacilityFlag encodes the result
 * as a string of digits.
 */
using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using IxtaNia.CreditFacility.CreditApplications;


namespace IxtaNia.CreditFacility
{
    /// <summary>
    /// Every member is static and no field is ever reassigned, so each result depends only on the
    /// arguments and on what DalvoNo.Settings and QuataTra.Parameters hold at the moment of the
    /// call.
    /// </summary>
    class CreditAppUtil
    {
        /// <summary>
        /// IsCustomPromptId treats any parsed prompt id at or above this value as custom; ids below
        /// it, and text that does not parse as an int, are not custom.
        /// </summary>
        private static readonly int CUSTOM_PROMPT_ID_START = 388;

        /// <summary>
        /// GetAppCode returns this for an empty or unrecognised name, so a 0 in any position of the
        /// flag string means that position names no app.
        /// </summary>
        private static readonly int NONE_CODE = 0;
        /// <summary>
        /// LORVALIN, GDYR, SERV and GEMY take the digits 1 to 4 in GetAppCode; every code here is
        /// one digit so each flag field stays one character wide.
        /// </summary>
        private static readonly int LORVALIN_CODE = 1;
        private static readonly int GOODYEAR_CODE = 2;
        private static readonly int BIG_O_TIRES_CODE = 3;
        private static readonly int SYNCHRONY_CODE = 4;
        /// <summary>
        /// QUASADEX, FTVA and GNES reuse the digits 1 to 3 already taken by the group above, so a
        /// code is read together with its tier position in the flag string.
        /// </summary>
        private static readonly int QUASADEX_CODE = 1;
        private static readonly int CYDETEC_CODE = 2;
        private static readonly int GENESIS_CODE = 3;
        /// <summary>
        /// ACMA, AMFF and EZPY reuse 1 to 3 again; for example a 1 means LORVALIN, QUASADEX or ACMA
        /// depending on where it sits.
        /// </summary>
        private static readonly int RALNETRA_CODE = 1;
        private static readonly int FENVETO_CODE = 2;
        private static readonly int GARDATRO_CODE = 3;

        public static readonly string SUPPORT_CONTACT_ERROR = "Please contact customer support at 555-555-0100 for assistance";
        /// <summary>
        /// Marker for an empty tier setting. ConfigureCreditApps compares tier defaults against it
        /// with exact, case-sensitive equality, so a lower-case "none" is not seen as the marker
        /// and is instead handled like an app name that goes to IsCreditAppAllowed.
        /// </summary>
        public const string NONE = "None";
        /// <summary>
        /// IsQuickScreen matches a name against this ignoring case. It is separate from the
        /// upper-case action literal that BypassSetupState and ConfigureCreditApps compare with
        /// exact equality, so a mixed-case action passes neither of those checks.
        /// </summary>
        public const string QUICKSCREEN = "QuickScreen";

        /// <summary>
        /// The three values sit in separate hex digits (bits 0, 4 and 8), so they can be OR-ed into
        /// one int and each tested on its own without overlapping.
        /// </summary>
        public static readonly int NOT_REQUESTED = 0x1;
        public static readonly int OPTIONAL = 0x10;
        public static readonly int REQUIRED = 0x100;
        public static readonly int DEFAULT_IMAGE_WIDTH = 225;
        public static readonly int DEFAULT_IMAGE_HEIGHT = 40;
        public static readonly int SMALL_IMAGE_WIDTH = 115;
        public static readonly int SMALL_IMAGE_HEIGHT = 25;

        /// <summary>
        /// Readonly fixes only the array references; any caller can still overwrite an element, and
        /// the change would then be seen by every later user of the class.
        /// </summary>
        public static readonly string[] PhotoIdTypes = { "Driver License", "Government Issued ID", "Green / Resident / Alien Card", "Military ID", "Passport", "State Issued ID" };
        public static readonly string[] CallariaPhotoIdTypes = { "Driver License", "Other" };
        public static readonly string[] SecondaryIdTypes = { "Credit Card", "Other" };

        #region Public Properties

        /// <summary>
        /// True when the app setup screen can be skipped. That happens for a GEMY QuickScreen
        /// request, where the request itself fixes the app, or when CreditAppsSupportSetupBypass
        /// holds while ServiceWriterMode is false. The QuickScreen test runs first, so a
        /// QuickScreen request skips setup whatever the tier counts or service writer mode.
        /// </summary>
        public static bool BypassSetupState
        {
            get
            {
                bool skipState = false;
                // The action must equal the upper-case literal exactly, so "QuickScreen" in mixed
                // case falls through to the second branch. A null or empty CreditApp makes the
                // GEMY check false without error.
                if (QuataTra.Parameters.Action == "QUICKSCREEN"
                 && IsSynchrony(QuataTra.Parameters.CreditApp))
                {
                    // We are in synchrony quickscreen mode. We did not ask for the application.
                    skipState = true;
                }

                else if (CreditAppsSupportSetupBypass && DalvoNo.Settings.MerchantInfo.ServiceWriterMode == false)
                {
                    // LORVALIN, QUASADEX only have one app in each tier. Do not go through the setup.
                    // Set the application and proceed to the requested flow
                    skipState = true;
                }

                return skipState;
            }
        }

        /// <summary>
        /// Walks tiers one to three and returns the first app found, either a configured default or
        /// a code from the tier's fallback list; an empty string means no tier produced an app.
        /// </summary>
        public static string DefaultApp
        {
            get
            {
                string app = string.Empty;
                
                // A tier is considered only when its default setting is non-empty. An empty
                // default skips the tier entirely, fallback included, so with DefaultTierOne empty
                // no tier one app is chosen here even if one is allowed.
                if (!string.IsNullOrEmpty(DalvoNo.Settings.DefaultTierOne))
                {
                    if (IsCreditAppAllowed(DalvoNo.Settings.DefaultTierOne))
                    {
                        app = DalvoNo.Settings.DefaultTierOne;
                    }
                    else
                    {
                        // The configured default is not allowed, so the first allowed app from the
                        // tier's fixed fallback list is taken instead. That list can also come
                        // back empty, which lets the next tier be tried.
                        app = FindSupportedAppInTier(CreditAppTier.ONE);
                    }
                }

                // Reached only when tier one produced nothing. For example, a DefaultTierOne of
                // "GDYR" that is not allowed, with none of GDYR, SERV, LORVALIN or GEMY allowed,
                // leaves app empty, so an allowed DefaultTierTwo of "CFSS" becomes the result.
                if (string.IsNullOrEmpty(app)
                 && !string.IsNullOrEmpty(DalvoNo.Settings.DefaultTierTwo))
                {
                    if (IsCreditAppAllowed(DalvoNo.Settings.DefaultTierTwo))
                    {
                        app = DalvoNo.Settings.DefaultTierTwo;
                    }
                    else
                    {
                        app = FindSupportedAppInTier(CreditAppTier.TWO);
                    }
                }

                // Tier three repeats the same step. Unlike ConfigureCreditApps, no licensing
                // setting gates tiers two and three here, and a default equal to NONE is not
                // singled out but passed to IsCreditAppAllowed like any other name.
                if (string.IsNullOrEmpty(app)
                 && !string.IsNullOrEmpty(DalvoNo.Settings.DefaultTierThree))
                {
                    if (IsCreditAppAllowed(DalvoNo.Settings.DefaultTierThree))
                    {
                        app = DalvoNo.Settings.DefaultTierThree;
                    }
                    else
                    {
                        app = FindSupportedAppInTier(CreditAppTier.THREE);
                    }
                }

                return app;
            }
        }

        /// <summary>
        /// Display name of the EZPY app with " Quickscreen" appended, built on each read from
        /// CreditAppTypes.CreditAppDescriptions. IsGardaTroQuickscreen matches against it, and
        /// GetAppName maps it back to the plain EZPY description.
        /// </summary>
        public static string GardaTroQuickscreen
        {
            get
            {
                return CreditAppTypes.CreditAppDescriptions["EZPY"] + " Quickscreen";
            }
        }
        #endregion Public Properties


        #region Public Methods

        /// <summary>
        /// Unrecognised or empty names return false for every tier. Callaria covers both Goodyear and
        /// Service Central. Comenity is not mapped to any tier here.
        /// </summary>
        public static bool AppIsDesiredTier(string applicationName, CreditAppTier desiredTier)
        {
            bool actualTarget = false;
            // The checks run in a fixed order and the first lender that accepts the name decides;
            // its class's TIER constant is compared with desiredTier, so for any one name at most
            // one branch is evaluated.
            if (!string.IsNullOrEmpty(applicationName))
            {
                if (IsLORVALIN(applicationName))
                {
                    actualTarget = LORVALINCreditApplication.TIER == desiredTier;
                }
                else if (IsCallaria(applicationName))
                {
                    // GDYR and SERV names both land here and share one TIER constant, because
                    // IsCallaria accepts both.
                    actualTarget = CallariaCreditApplication.TIER == desiredTier;
                }
                else if (IsSynchrony(applicationName))
                {
                    actualTarget = SynchronyQuickScreenApplication.TIER == desiredTier;
                }
                else if (IsQuasadex(applicationName))
                {
                    actualTarget = QUASADEXCreditApplication.TIER == desiredTier;
                }
                else if (IsCydetec(applicationName))
                {
                    actualTarget = CydetecCreditApplication.TIER == desiredTier;
                }
                else if (IsGenesis(applicationName))
                {
                    actualTarget = GenesisCreditApplication.TIER == desiredTier;
                }
                else if (IsFenveto(applicationName))
                {
                    actualTarget = FENVETOCreditApplication.TIER == desiredTier;
                }
                else if (IsGardaTro(applicationName))
                {
                    actualTarget = GardaTroCreditApplication.TIER == desiredTier;
                }
                else if (IsRalnetra(applicationName))
                {
                    actualTarget = RalnetraCreditApplication.TIER == desiredTier;
                }
            }

            return actualTarget;
        }

        /// <summary>
        /// Validates the merchant credentials on the current request. ATSID is checked first, so
        /// with both fields bad only the ATSID error is reported. On success resultCode becomes
        /// "NONE" and resultDetail keeps whatever the caller passed in; on failure the method
        /// returns false with resultCode "ERROR" and a detail naming the field.
        /// </summary>
        public static bool HasValidCredentials(ref string resultCode, ref string resultDetail)
        {
            bool parametersAreValid = false;
            // Only the length is checked: any five characters, digits or not, pass, while a four-
            // or six-character value fails.
            if (string.IsNullOrEmpty(QuataTra.Parameters.ATSID)
             || QuataTra.Parameters.ATSID.Length != 5)
            {
                resultCode = "ERROR";
                resultDetail = "Invalid ATSID";
            }
            else if (string.IsNullOrEmpty(QuataTra.Parameters.MerchantPIN))
            {
                resultCode = "ERROR";
                resultDetail = "MerchantPIN Required";
            }
            else
            {
                parametersAreValid = true;
                resultCode = "NONE";
            }

            return parametersAreValid;
        }

        /// <summary>
        /// Accepts the ACMA code, its stored description and several aliases, all ignoring case;
        /// null or empty returns false before any description lookup. The generic "Lease" alias
        /// means any name equal to it resolves to this lender everywhere a lender is chosen.
        /// </summary>
        public static bool IsRalnetra(string creditAppName)
        {
            bool isRalnetra = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                // The || chain short-circuits, so the description lookup runs only when the
                // literal comparisons before it fail; the other Is* checks follow the same
                // pattern.
                if (creditAppName.Equals("ACMA", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Ralnetra", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["ACMA"], StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Lease", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Ralnetra Financing", StringComparison.InvariantCultureIgnoreCase))
                {
                    isRalnetra = true;
                }

            }
            return isRalnetra;
        }

        /// <summary>
        /// Same pattern for the AMFF code, its stored description and one alias.
        /// </summary>
        public static bool IsFenveto(string creditAppName)
        {
            bool isFenveto = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("AMFF", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("JalnoLio Finance", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["AMFF"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isFenveto = true;
                }

            }
            return isFenveto;
        }

        /// <summary>
        /// Same pattern for the LORVALIN code and its stored description, ignoring case.
        /// </summary>
        public static bool IsLORVALIN(string creditAppName)
        {
            bool isLORVALIN = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("LORVALIN", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("LORVALIN", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["LORVALIN"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isLORVALIN = true;
                }

            }
            return isLORVALIN;
        }

        /// <summary>
        /// Union of the GDYR and SERV checks, used where the two share behaviour (tier, decline
        /// text, income fields and prompts). GetAppGatewayCode, GetAppName and GetAppCode test them
        /// separately and keep them apart.
        /// </summary>
        public static bool IsCallaria(string creditAppName)
        {
            bool isCallaria = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (IsGoodyear(creditAppName) || IsServiceCentral(creditAppName))
                {
                    isCallaria = true;
                }

            }
            return isCallaria;
        }

        /// <summary>
        /// Same pattern for CFSS. The "Loan" alias makes any name equal to it resolve to this
        /// lender, just as "Lease" does for ACMA.
        /// </summary>
        public static bool IsQuasadex(string creditAppName)
        {
            bool isQuasadex = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("CFSS", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("QUASADEX", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["CFSS"], StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Loan", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("QUASADEX Financing", StringComparison.InvariantCultureIgnoreCase))
                {
                    isQuasadex = true;
                }

            }
            return isQuasadex;
        }

        /// <summary>
        /// An app is allowed only when it appears both in the processor ApplicationTypes and among
        /// the CardIdTypes names, matched by lender rather than by exact text. For example, "QUASADEX"
        /// matches a setting of "CFSS". A null or empty name, or either list being null, returns
        /// false.
        /// </summary>
        public static bool IsCreditAppAllowed(string creditAppType)
        {
            bool isAppValid = false;
            bool isAppTypeValid = false;
            if (!string.IsNullOrEmpty(creditAppType)
             && DalvoNo.Settings.CreditApplicationProcessors != null
             && DalvoNo.Settings.CreditApplicationProcessors.ApplicationTypes != null)
            {
                // Each entry goes through AreNamesOfSameApp, so a processor list holding "CFSS"
                // accepts "Loan" or "QUASADEX". The first match ends the scan.
                foreach (string type in DalvoNo.Settings.CreditApplicationProcessors.ApplicationTypes)
                {
                    if (AreNamesOfSameApp(creditAppType, type))
                    {
                        isAppValid = true;
                        break;
                    }
                }
            }

            // The card ID list is scanned only when the processor list accepted the name, and
            // entries are compared by their Name. A null CardIdTypes list leaves isAppTypeValid
            // false, so the app is not allowed.
            if (isAppValid && DalvoNo.Settings.CardIdTypes != null)
            {
                foreach (CardIdType cardIdType in DalvoNo.Settings.CardIdTypes)
                {
                    if (AreNamesOfSameApp(creditAppType, cardIdType.Name))
                    {
                        isAppTypeValid = true;
                        break;
                    }

                    if (isAppTypeValid)
                        break;
                }
            }

            return isAppValid && isAppTypeValid;
        }

        /// <summary>
        /// Uses int.TryParse, which accepts surrounding whitespace and a sign. For example "400"
        /// and " 388" are custom, while "387", "-5", "abc" and values too large for an int are not.
        /// </summary>
        public static bool IsCustomPromptId(string promptIdText)
        {
            int promptId = 0;
            bool actualTarget = false;
            if (!string.IsNullOrEmpty(promptIdText))
            {
                if (int.TryParse(promptIdText, out promptId))
                {
                    actualTarget = promptId >= CUSTOM_PROMPT_ID_START;
                }
            }

            return actualTarget;
        }

        /// <summary>
        /// Same pattern for DRVE. DRVE is not among the codes that AreNamesOfSameApp, GetAppCode,
        /// AppIsDesiredTier or GetAppGatewayCode check.
        /// </summary>
        public static bool IsDriveCard(string creditAppName)
        {
            bool isDrive = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("DRVE", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Drive Card", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["DRVE"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isDrive = true;
                }

            }
            return isDrive;
        }

        /// <summary>
        /// Matches only the composed name from GardaTroQuickscreen, ignoring case. IsGardaTro does
        /// not accept that longer name, so code that wants either form must check both, as
        /// GetAppName does.
        /// </summary>
        public static bool IsGardaTroQuickscreen(string creditAppName)
        {
            bool isGardaTroQuickscreen = false;
            if (!string.IsNullOrEmpty(creditAppName)
                && creditAppName.Equals(GardaTroQuickscreen, StringComparison.InvariantCultureIgnoreCase))
            {
                isGardaTroQuickscreen = true;
            }

            return isGardaTroQuickscreen;
        }

        /// <summary>
        /// Same pattern for the EZPY code, one alias and its stored description.
        /// </summary>
        public static bool IsGardaTro(string creditAppName)
        {
            bool isGardaTro = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("EZPY", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("GardaTro", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["EZPY"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isGardaTro = true;
                }

            }

            return isGardaTro;
        }

        /// <summary>
        /// Same pattern for the FTVA code, one alias and its stored description.
        /// </summary>
        public static bool IsCydetec(string creditAppName)
        {
            bool isCydetec = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("FTVA", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Cydetec Retail Credit", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["FTVA"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isCydetec = true;
                }

            }
            return isCydetec;
        }

        /// <summary>
        /// Same pattern for the GNES code, one alias and its stored description.
        /// </summary>
        public static bool IsGenesis(string creditAppName)
        {
            bool isGenesis = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("GNES", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Genesis Credit", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["GNES"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isGenesis = true;
                }

            }
            return isGenesis;
        }

        /// <summary>
        /// Same pattern for the GDYR code, one alias and its stored description; one half of
        /// IsCallaria.
        /// </summary>
        public static bool IsGoodyear(string creditAppName)
        {
            bool isGoodyear = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("GDYR", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("Goodyear", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["GDYR"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isGoodyear = true;
                }

            }
            return isGoodyear;
        }

        /// <summary>
        /// Compares with QUICKSCREEN ignoring case, so "QUICKSCREEN" and "quickscreen" both match;
        /// null or empty gives false.
        /// </summary>
        public static bool IsQuickScreen(string creditAppName)
        {
            bool isPopup = false;
            if (!string.IsNullOrEmpty(creditAppName)
                && creditAppName.Equals(QUICKSCREEN, StringComparison.InvariantCultureIgnoreCase))
            {
                isPopup = true;
            }

            return isPopup;
        }

        /// <summary>
        /// Same pattern for SERV with one extra alias; the other half of IsCallaria. GetAppCode
        /// returns BIG_O_TIRES_CODE for every name accepted here.
        /// </summary>
        public static bool IsServiceCentral(string creditAppName)
        {
            bool isServiceCentral = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("SERV", StringComparison.InvariantCultureIgnoreCase)
                 || creditAppName.Equals("Service Central", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["SERV"], StringComparison.InvariantCultureIgnoreCase)
                 || creditAppName.Equals("Big O Tires", StringComparison.InvariantCultureIgnoreCase))
                {
                    isServiceCentral = true;
                }

            }
            return isServiceCentral;
        }

        /// <summary>
        /// Same pattern for GEMY with two aliases. This check drives the QuickScreen branches in
        /// BypassSetupState and ConfigureCreditApps as well as the tier, decline, income and
        /// prefill choices.
        /// </summary>
        public static bool IsSynchrony(string creditAppName)
        {
            bool isSynchrony = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("GEMY", StringComparison.InvariantCultureIgnoreCase)
                 || creditAppName.Equals("NorleTra", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["GEMY"], StringComparison.InvariantCultureIgnoreCase)
                 || creditAppName.Equals("Synchrony", StringComparison.InvariantCultureIgnoreCase))
                {
                    isSynchrony = true;
                }

            }
            return isSynchrony;
        }

        /// <summary>
        /// Same pattern for ALNC. Within this class only GetAppName calls it, and ALNC has no tier,
        /// gateway code, flag code or allowed check here.
        /// </summary>
        public static bool IsComenityCapital(string creditAppName)
        {
            bool isComenity = false;
            if (!string.IsNullOrEmpty(creditAppName))
            {
                if (creditAppName.Equals("ALNC", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals("ComenityCapital", StringComparison.InvariantCultureIgnoreCase)
                    || creditAppName.Equals(CreditAppTypes.CreditAppDescriptions["ALNC"], StringComparison.InvariantCultureIgnoreCase))
                {
                    isComenity = true;
                }

            }
            return isComenity;
        }

        /// <summary>
        /// A two-stage check: the name must pass IsCreditAppAllowed and then also match an entry of
        /// TextToApplyProcessors by lender. A null processors object or null TextToApplyProcessors
        /// list returns false even for an allowed app.
        /// </summary>
        public static bool IsTextToApplyAppAllowed(string creditAppType)
        {
            bool isAppValid = false;
            if (IsCreditAppAllowed(creditAppType))
            {
                if (!string.IsNullOrEmpty(creditAppType)
                 && DalvoNo.Settings.CreditApplicationProcessors != null
                 && DalvoNo.Settings.CreditApplicationProcessors.TextToApplyProcessors != null)
                {
                    foreach (string type in DalvoNo.Settings.CreditApplicationProcessors.TextToApplyProcessors)
                    {
                        if (AreNamesOfSameApp(creditAppType, type))
                        {
                            isAppValid = true;
                            break;
                        }
                    }
                }
            }

            return isAppValid;
        }

        /// <summary>
        /// Parses with DateTime.ParseExact under the en-US culture and no styles, so the text must
        /// match the format exactly, with no extra whitespace allowed. On a parse exception the
        /// message is logged, false is returned and formattedDate keeps the caller's value. An
        /// empty format or text returns false without logging.
        /// </summary>
        public static bool ParseExactDate(ref DateTime formattedDate, string expectedFormat, string rawText)
        {
            bool isParsed = false;
            if (!string.IsNullOrEmpty(expectedFormat)
                && !string.IsNullOrEmpty(rawText))
            {
                try
                {
                    // A new CultureInfo is created on each call; month and day names in the format
                    // are read in English.
                    formattedDate = DateTime.ParseExact(rawText, expectedFormat, new CultureInfo("en-US"), DateTimeStyles.None);
                    isParsed = true;
                
                }
                catch (Exception ex)
                {
                    Logger.Error("Error parsing exact date: " + ex.Message);
                }
            }

            return isParsed;
        }


        /// <summary>
        /// Combines the various credit application settings into a hex string to send to the browser in the 
        /// Flag field.
        /// </summary>
        /// <returns>The hex string</returns>
        public static string GenerateCreditFacilityFlag(string[] creditApps)
        {
            StringBuilder str = new StringBuilder();
            Logger.Trace("Credit Facility Flag Details: ");
            // A null or empty list gives an empty string, and only the header line is logged.
            if (creditApps != null
             && creditApps.Length > 0)
            {
                // Each setting becomes one character, "1" or "0", and the same value is traced
                // just before it is appended, so the log lines follow the string position by
                // position.
                Logger.Trace("   Use Credit Facility: " + (DalvoNo.Settings.UseCreditFacility ? "1" : "0"));
                str.Append(DalvoNo.Settings.UseCreditFacility ? "1" : "0");
                Logger.Trace("   Remove Credit App Select Screen: " + (DalvoNo.Settings.RemoveCreditSelectScreen ? "1" : "0"));
                str.Append(DalvoNo.Settings.RemoveCreditSelectScreen ? "1" : "0");
                Logger.Trace("   Tier 1 Popup Only: " + (DalvoNo.Settings.PopupTierOneOnlyFlag ? "1" : "0"));
                str.Append(DalvoNo.Settings.PopupTierOneOnlyFlag ? "1" : "0");
                // The starting tier comes from the first app in the list alone, whatever the later
                // entries are.
                if (AppIsDesiredTier(creditApps[0], CreditAppTier.ONE))
                {
                    Logger.Trace("   Application Starting Tier: 1");
                    str.Append("1");
                }
                else if (AppIsDesiredTier(creditApps[0], CreditAppTier.TWO))
                {
                    Logger.Trace("   Application Starting Tier: 2");
                    str.Append("2");
                }
                else if (AppIsDesiredTier(creditApps[0], CreditAppTier.THREE))
                {
                    Logger.Trace("   Application Starting Tier: 3");
                    str.Append("3");
                }
                // Each tier then adds two digits: the code of the app in the list for that tier,
                // then the code of the configured default. For example, with the settings true,
                // false, false, apps ["GDYR", "CFSS"] where GDYR is tier one and CFSS tier two,
                // and defaults "GDYR", "CFSS" and a third name no check accepts, the result is
                // "1001221100".
                Logger.Trace("   Tier 1 Selected Tier: " + GetAppOfTierType(1, creditApps));
                str.Append(GetAppOfTierType(1, creditApps));
                Logger.Trace("   Tier 1 Configured Tier: " + GetAppCode(DalvoNo.Settings.DefaultTierOne));
                str.Append(GetAppCode(DalvoNo.Settings.DefaultTierOne));
                Logger.Trace("   Tier 2 Selected Tier: " + GetAppOfTierType(2, creditApps));
                str.Append(GetAppOfTierType(2, creditApps));
                Logger.Trace("   Tier 2 Configured Tier: " + GetAppCode(DalvoNo.Settings.DefaultTierTwo));
                str.Append(GetAppCode(DalvoNo.Settings.DefaultTierTwo));
                Logger.Trace("   Tier 3 Selected Tier: " + GetAppOfTierType(3, creditApps));
                str.Append(GetAppOfTierType(3, creditApps));
                Logger.Trace("   Tier 3 Configured Tier: " + GetAppCode(DalvoNo.Settings.DefaultTierThree));
                str.Append(GetAppCode(DalvoNo.Settings.DefaultTierThree));
            }

            return str.ToString();
        }

        /// <summary>
        /// Gets the information text to display after declining for an application
        /// </summary>
        /// <param name="creditApp">The name of the app</param>
        /// <returns>The decline info text</returns>
        public static string GetAppDeclineDetails(string creditApp)
        {
            // Returns an empty string for an empty name and for any lender other than LORVALIN,
            // the GDYR and SERV pair, GEMY and QUASADEX.
            string details = string.Empty;
            if (!string.IsNullOrEmpty(creditApp))
            {
                if (IsLORVALIN(creditApp))
                {
                    details = "The applicant will receive a letter of explanation within 10 days";
                }
                else if (IsCallaria(creditApp))
                {
                    details = "A credit decision could not be completed. The customer will receive written notification from Callaria within 7 to 10 days.";
                }
                else if (IsSynchrony(creditApp))
                {
                    details = "A credit decision could not be completed. The customer will receive written notification from Synchrony within 7 to 10 days.";
                }
                else if (IsQuasadex(creditApp))
                {
                    details = "Please check your email for more details.";
                }
            }

            return details;
        }

        /// <summary>
        /// Gets the app code for an application type
        /// </summary>
        /// <param name="creditApp">The name of the app</param>
        /// <returns>The app code as defined by Credit Gateway</returns>
        public static string GetAppGatewayCode(string creditApp)
        {
            // Turns any accepted alias or description into its code; for example "Loan" gives
            // "CFSS" and "Service Central" gives "SERV". Unrecognised names, the EZPY Quickscreen
            // display name and ALNC names give an empty string.
            string appCode = string.Empty;
            if (!string.IsNullOrEmpty(creditApp))
            {
                if (IsLORVALIN(creditApp))
                {
                    appCode = "LORVALIN";
                }
                else if (IsGoodyear(creditApp))
                {
                    appCode = "GDYR";
                }
                else if (IsServiceCentral(creditApp))
                {
                    appCode = "SERV";
                }
                else if (IsSynchrony(creditApp))
                {
                    appCode = "GEMY";
                }
                else if (IsQuasadex(creditApp))
                {
                    appCode = "CFSS";
                }
                else if (IsCydetec(creditApp))
                {
                    appCode = "FTVA";
                }
                else if (IsGenesis(creditApp))
                {
                    appCode = "GNES";
                }
                else if (IsRalnetra(creditApp))
                {
                    appCode = "ACMA";
                }
                else if (IsFenveto(creditApp))
                {
                    appCode = "AMFF";
                }
                else if (IsGardaTro(creditApp))
                {
                    appCode = "EZPY";
                }
            }

            return appCode;
        }

        /// <summary>
        /// Gets the name of the application associated with the application code
        /// </summary>
        /// <param name="creditApp">The app code</param>
        /// <returns>The name of the application</returns>
        public static string GetAppName(string creditApp)
        {
            // Maps any accepted name to the description stored under its code. No empty check is
            // needed because every Is* check returns false for null or empty, which leaves the
            // empty string. Unlike GetAppGatewayCode, the EZPY Quickscreen name and ALNC names
            // resolve here.
            string appName = string.Empty;
            if (IsLORVALIN(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["LORVALIN"];
            }
            else if (IsGoodyear(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["GDYR"];
            }
            else if (IsServiceCentral(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["SERV"];
            }
            else if (IsSynchrony(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["GEMY"];
            }
            else if (IsQuasadex(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["CFSS"];
            }
            else if (IsCydetec(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["FTVA"];
            }
            else if (IsGenesis(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["GNES"];
            }
            else if (IsFenveto(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["AMFF"];
            }
            else if (IsGardaTro(creditApp)
                || IsGardaTroQuickscreen(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["EZPY"];
            }
            else if (IsRalnetra(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["ACMA"];
            }
            else if (IsComenityCapital(creditApp))
            {
                appName = CreditAppTypes.CreditAppDescriptions["ALNC"];
            }

            return appName;
        }

        /// <summary>
        /// Gets the default SSN that will result in a bad score and plan return for the application
        /// </summary>
        /// <returns>The ssn to audit the application</returns>
        public static string GetFailSSN(string creditAppName)
        {
            // Joins the "000" prefix with two three-digit parts chosen by lender. For any lender
            // other than GDYR, SERV, LORVALIN or GEMY, both parts stay empty and only "000" is
            // returned.
            string failCode = "000";

            string failSSN1 = string.Empty;
            string failSSN2 = string.Empty;
            if (IsGoodyear(creditAppName))
            {
                failSSN1 = "125";
                failSSN2 = "999";
            }
            else if (IsServiceCentral(creditAppName))
            {
                failSSN1 = "125";
                failSSN2 = "444";
            }
            else if (IsLORVALIN(creditAppName))
            {
                failSSN1 = "123";
                failSSN2 = "458";
            }
            else if (IsSynchrony(creditAppName))
            {
                failSSN1 = "125";
                failSSN2 = "125";
            }

            return failCode + failSSN1 + failSSN2;
        }

        public static string GetGeneralLabelText(CreditAppFieldId id)
        {
            // Only ASSOCIATE_ID has a label; every other field id returns "Unknown" rather than an
            // empty string.
            string label = string.Empty;
            
            if (id == CreditAppFieldId.ASSOCIATE_ID)
            {
                label = "Associate ID";
            }
            else
            {
                label = "Unknown";
            }


            return label;
        }

        /// <summary>
        /// Builds the ordered list of apps to offer, at most one per tier, in tier order. Tier one
        /// is always considered; tiers two and three only for license-fee customers, or when
        /// textToApply is set and the merchant's MobileFlag is on. Each tier uses its configured
        /// default when allowed, otherwise FindSupportedAppInTier. A tier with neither adds
        /// nothing, so the array can be shorter than three or empty, and it may mix configured
        /// names with fallback codes.
        /// </summary>
        public static string[] ConfigureCreditApps(bool textToApply = false)
        {
            List<string> applications = new List<string>();

            string tierOne = DalvoNo.Settings.DefaultTierOne;
            string tierTwo = DalvoNo.Settings.DefaultTierTwo;
            string tierThree = DalvoNo.Settings.DefaultTierThree;

            Logger.Log("Configuring credit applications");
            // A GEMY QuickScreen request replaces only the local tier one choice; the stored
            // DefaultTierOne setting is left unchanged. The action comparison is exact and
            // case-sensitive.
            if (!string.IsNullOrEmpty(QuataTra.Parameters.CreditApp)
             && !string.IsNullOrEmpty(QuataTra.Parameters.Action)
             && CreditAppUtil.IsSynchrony(QuataTra.Parameters.CreditApp)
             && QuataTra.Parameters.Action == "QUICKSCREEN")
            {
                Logger.Log("Synchrony Quickscreen specified. Using this application as initial application");
                tierOne = "GEMY";
            }

            // For example, a DefaultTierOne of "LORVALIN" that is not allowed takes the else
            // branch, which adds the first allowed of GDYR, SERV, LORVALIN and GEMY, or nothing.
            if (tierOne != NONE
             && CreditAppUtil.IsCreditAppAllowed(tierOne))
            {
                applications.Add(tierOne);
            }
            else if (tierOne == NONE
                  || !CreditAppUtil.IsCreditAppAllowed(tierOne))
            {
                string app = CreditAppUtil.FindSupportedAppInTier(CreditAppTier.ONE);
                if (!string.IsNullOrEmpty(app))
                {
                    applications.Add(app);
                }
            }

            // Computed once and applied to both remaining tiers. MerchantInfo is read only when
            // textToApply is true, because && short-circuits.
            bool includeLicensedApps = DalvoNo.Settings.LicenseFeeCustomer
                                           || (textToApply && DalvoNo.Settings.MerchantInfo.MobileFlag);
            // Same default-then-fallback step as tier one, gated on includeLicensedApps; when that
            // is false neither branch runs and tier two is skipped.
            if (tierTwo != NONE
             && includeLicensedApps
             && CreditAppUtil.IsCreditAppAllowed(tierTwo))
            {
                applications.Add(tierTwo);
            }
            else if (includeLicensedApps)
            {
                if (tierTwo == NONE
                 || !CreditAppUtil.IsCreditAppAllowed(tierTwo))
                {
                    string app = CreditAppUtil.FindSupportedAppInTier(CreditAppTier.TWO);
                    if (!string.IsNullOrEmpty(app))
                    {
                        applications.Add(app);
                    }
                }
            }

            // Tier three repeats the tier two step under the same gate.
            if (tierThree != NONE
             && includeLicensedApps
             && CreditAppUtil.IsCreditAppAllowed(tierThree))
            {
                applications.Add(tierThree);
            }
            else if (includeLicensedApps)
            {
                if (tierThree == NONE
                 || !CreditAppUtil.IsCreditAppAllowed(tierThree))
                {
                    string app = CreditAppUtil.FindSupportedAppInTier(CreditAppTier.THREE);
                    if (!string.IsNullOrEmpty(app))
                    {
                        applications.Add(app);
                    }
                }
            }

            return applications.ToArray();
        }

        /// <summary>
        /// Gets the user defined format text to use on the income pin pad screen
        /// </summary>
        /// <param name="creditApp">The applicationn type</param>
        /// <param name="isUiRequest">The flag indicating that the income descriptions
        /// should be formatted for the UI</param>
        /// <returns>The income description for the subsection</returns>
        public static string[] GetIncomeDescription(string creditApp, bool isUiRequest = false)
        {
            // Returns null, not an empty array, for an empty or unrecognised name;
            // GetIncomePromptUserVariables checks for that. Each array element is one line of
            // text, in display order.
            string[] description = null;
            if (!string.IsNullOrEmpty(creditApp))
            {
                if (IsLORVALIN(creditApp))
                {
                    description = new string[] { "Current or reasonably expected salary, wages, bonuses, tips, commission, interest, dividends, annuities, social security, disability, public assistance, retirement benefits, rental income, alimony, child support, separate maintenance, or any other that you wish to be considered in our determination of your creditworthiness for paying this debt." };
                }
                else if (IsCallaria(creditApp))
                {
                    // The empty middle element keeps a blank line between the two text lines.
                    description = new string[] { "If you are 21 or older, you may include income from others that you can reasonably access to pay your bills. You do not have to include alimony, child support, or separate maintenance income if you do not want it considered as a basis for repaying this debt.",
                                                    "", 
                                                    "Total Annual Net Income is your yearly income after taxes." };

                    // The UI shows the Callaria lines in reverse order, so the "Total Annual Net
                    // Income" line comes first.
                    if (isUiRequest)
                    {
                        description = Enumerable.Reverse(description).ToArray();
                    }
                }
                else if (IsSynchrony(creditApp)
                    || IsFenveto(creditApp)
                    || IsGardaTro(creditApp)
                    || IsCydetec(creditApp)
                    || IsGenesis(creditApp))
                {
                    // This text is shared by GEMY, AMFF, EZPY, FTVA and GNES. The UI form in the
                    // next block differs only by a leading line break on the second element, so
                    // that heading is preceded by a break when the lines are shown together.
                    description = new string[] { "Alimony, child support or separate maintenance income need not be included unless relied upon for credit.  You may include the monthly amount that you have available to spend from your assets.",
                                                "MARRIED WI residents only:",
                                                "If you are applying for an individual account and your spouse is also a WI resident, combine your and your spouse's financing information." };

                    if (isUiRequest)
                    {
                        description = new string[] { "Alimony, child support or separate maintenance income need not be included unless relied upon for credit.  You may include the monthly amount that you have available to spend from your assets.",
                                                    "\r\nMARRIED WI residents only:",
                                                    "If you are applying for an individual account and your spouse is also a WI resident, combine your and your spouse's financing information." };
                    }
                }
                else if (IsQuasadex(creditApp))
                {
                    description = new string[] { "Monthly income may include your monthly salary, Child Support, Alimony, Social Security, Retirement or income that you can reasonably access to pay your bills. Alimony, child support, or separate maintenance income need not be revealed if you do not wish to have it considered as a basis for repaying this obligation." };
                }
            }

            return description;
        }

        public static void ParseForInitCreditAppData(string creditApp, string initParams, ref string ssn, ref string income, ref string mobilePhone, ref string email)
        {
            // Fills only the ref values that are still null or empty, so anything the caller
            // already holds wins over initParams. Keys are tried in a fixed order per lender and
            // the first present key is used. Income is converted to the unit
            // GetApplicationIncomePrompt asks for the same lender: annual for LORVALIN and the
            // GDYR and SERV pair, monthly for the rest.
            GenericParameters parameters = new GenericParameters(initParams);
            string rawIncome = string.Empty;
            int convertedIncome = 0;
            // A name that no branch accepts leaves all four values untouched.
            if (IsCallaria(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                // Annual net income is wanted here: annual keys are copied as text, while a
                // monthly value is multiplied by 12, so "2500" becomes "30000". A monthly value
                // that does not parse becomes "0", because TryParse leaves convertedIncome at 0.
                if (parameters.ContainsKey("yearlynetincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["yearlynetincome"];
                }
                else if (parameters.ContainsKey("annualnetincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["annualnetincome"];
                }
                else if (parameters.ContainsKey("monthlynetincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["monthlynetincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    income = (convertedIncome * 12).ToString();
                }
                else if (parameters.ContainsKey("income")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["income"];
                }

                // For this pair "phone" is tried before "mobilephone"; the key names are whatever
                // GenericParameters parsed from initParams.
                if (parameters.ContainsKey("phone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["phone"];
                }
                else if (parameters.ContainsKey("mobilephone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobilephone"];
                }

                if (parameters.ContainsKey("email")
                 && string.IsNullOrEmpty(email))
                {
                    email = parameters["email"];
                }

            }
            else if (IsLORVALIN(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                // LORVALIN takes annual gross income, with the same times-12 step applied to a
                // monthly figure.
                if (parameters.ContainsKey("yearlygrossincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["yearlygrossincome"];
                }
                else if (parameters.ContainsKey("annualgrossincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["annualgrossincome"];
                }
                else if (parameters.ContainsKey("monthlygrossincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["monthlygrossincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    income = (convertedIncome * 12).ToString();
                }
                else if (parameters.ContainsKey("income")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["income"];
                }

                if (parameters.ContainsKey("phone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["phone"];
                }
                else if (parameters.ContainsKey("mobilephone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobilephone"];
                }

                if (parameters.ContainsKey("email")
                 && string.IsNullOrEmpty(email))
                {
                    email = parameters["email"];
                }
            }
            else if (IsQuasadex(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                // QUASADEX takes monthly net income. An annual value is divided by 12 with integer
                // division, dropping any remainder, so "30005" gives "2500". The zero test only
                // skips dividing 0; unparsable text still ends as "0".
                if (parameters.ContainsKey("monthlynetincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["monthlynetincome"];
                }
                else if (parameters.ContainsKey("annualnetincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["annualnetincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    if (convertedIncome != 0)
                    {
                        convertedIncome = convertedIncome / 12;
                    }
                    income = convertedIncome.ToString();
                }
                else if (parameters.ContainsKey("income")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["income"];
                }

                // QUASADEX and the lenders after it read "mobile", while Callaria and LORVALIN read "phone".
                if (parameters.ContainsKey("mobile")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobile"];
                }
                else if (parameters.ContainsKey("mobilephone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobilephone"];
                }

                if (parameters.ContainsKey("email")
                 && string.IsNullOrEmpty(email))
                {
                    email = parameters["email"];
                }
            }
            else if (IsSynchrony(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                // GEMY follows the QUASADEX income rules, including the generic "income" key as
                // the last choice.
                if (parameters.ContainsKey("monthlynetincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["monthlynetincome"];
                }
                else if (parameters.ContainsKey("annualnetincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["annualnetincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    if (convertedIncome != 0)
                    {
                        convertedIncome = convertedIncome / 12;
                    }
                    income = convertedIncome.ToString();
                }
                else if (parameters.ContainsKey("income")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["income"];
                }

                // GEMY is the only lender that also accepts "cellphone", tried after "mobile" and
                // "mobilephone".
                if (parameters.ContainsKey("mobile")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobile"];
                }
                else if (parameters.ContainsKey("mobilephone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobilephone"];
                }
                else if (parameters.ContainsKey("cellphone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["cellphone"];
                }

                if (parameters.ContainsKey("email")
                 && string.IsNullOrEmpty(email))
                {
                    email = parameters["email"];
                }
            }
            else if (IsRalnetra(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                    && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                // ACMA takes monthly gross income; unlike the lenders above, there is no generic
                // "income" key to fall back on.
                if (parameters.ContainsKey("monthlygrossincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["monthlygrossincome"];
                }
                else if (parameters.ContainsKey("annualgrossincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["annualgrossincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    if (convertedIncome != 0)
                    {
                        convertedIncome = convertedIncome / 12;
                    }
                    income = convertedIncome.ToString();
                }

                if (parameters.ContainsKey("mobile")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobile"];
                }
                else if (parameters.ContainsKey("mobilephone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobilephone"];
                }

                if (parameters.ContainsKey("email")
                 && string.IsNullOrEmpty(email))
                {
                    email = parameters["email"];
                }
            }
            else if (IsFenveto(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                // AMFF repeats the ACMA rules for every field.
                if (parameters.ContainsKey("monthlygrossincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["monthlygrossincome"];
                }
                else if (parameters.ContainsKey("annualgrossincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["annualgrossincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    if (convertedIncome != 0)
                    {
                        convertedIncome = convertedIncome / 12;
                    }
                    income = convertedIncome.ToString();
                }

                if (parameters.ContainsKey("mobile")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobile"];
                }
                else if (parameters.ContainsKey("mobilephone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobilephone"];
                }

                if (parameters.ContainsKey("email")
                 && string.IsNullOrEmpty(email))
                {
                    email = parameters["email"];
                }
            }
            else if (IsGardaTro(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                // EZPY takes monthly net income, also without the generic "income" fallback.
                if (parameters.ContainsKey("monthlynetincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["monthlynetincome"];
                }
                else if (parameters.ContainsKey("annualnetincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["annualnetincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    if (convertedIncome != 0)
                    {
                        convertedIncome = convertedIncome / 12;
                    }
                    income = convertedIncome.ToString();
                }

                if (parameters.ContainsKey("mobile")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobile"];
                }
                else if (parameters.ContainsKey("mobilephone")
                 && string.IsNullOrEmpty(mobilePhone))
                {
                    mobilePhone = parameters["mobilephone"];
                }

                if (parameters.ContainsKey("email")
                 && string.IsNullOrEmpty(email))
                {
                    email = parameters["email"];
                }
            }
            else if (IsCydetec(creditApp))
            {
                // FTVA and GNES fill only ssn and income; phone and email keys are not read for
                // them.
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                if (parameters.ContainsKey("monthlynetincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["monthlynetincome"];
                }
                else if (parameters.ContainsKey("annualnetincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["annualnetincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    if (convertedIncome != 0)
                    {
                        convertedIncome = convertedIncome / 12;
                    }
                    income = convertedIncome.ToString();
                }
            }
            else if (IsGenesis(creditApp))
            {
                if (parameters.ContainsKey("ssn")
                 && string.IsNullOrEmpty(ssn))
                {
                    ssn = parameters["ssn"];
                }

                if (parameters.ContainsKey("monthlynetincome")
                 && string.IsNullOrEmpty(income))
                {
                    income = parameters["monthlynetincome"];
                }
                else if (parameters.ContainsKey("annualnetincome")
                 && string.IsNullOrEmpty(income))
                {
                    rawIncome = parameters["annualnetincome"];
                    int.TryParse(rawIncome, out convertedIncome);
                    if (convertedIncome != 0)
                    {
                        convertedIncome = convertedIncome / 12;
                    }
                    income = convertedIncome.ToString();
                }
            }
        }

        public static List<KeyValuePair<int, string>> CreateFormTitlePairingList(string title)
        {
            // Returns null, not an empty list, for a null or empty title, so callers must check
            // before use. Otherwise the list holds one pair keyed by the TITLE form variable cast
            // to int.
            List<KeyValuePair<int, string>> dataList = null;
            if (!string.IsNullOrEmpty(title))
            {
                dataList = new List<KeyValuePair<int, string>>();
                dataList.Add(new KeyValuePair<int, string>((int)TextScreenFormVariables.TITLE, title));
            }

            return dataList;
        }
        
        /// <summary>
        /// Determines the text to display for the income field on various screens
        /// for the given application
        /// </summary>
        /// <param name="app">The application</param>
        /// <returns>The income prompt id to use</returns>
        public static PinPadPrompts GetApplicationIncomePrompt(string app)
        {
            // AnnualIncome is the result for an empty or unrecognised name. For known lenders the
            // prompt matches the unit ParseForInitCreditAppData converts prefilled income into, so
            // a prefilled value and the prompt shown with it agree.
            PinPadPrompts prompt = PinPadPrompts.AnnualIncome;
            if (!string.IsNullOrEmpty(app))
            {
                if (CreditAppUtil.IsLORVALIN(app))
                {
                    prompt = PinPadPrompts.AnnualGrossIncome;
                }
                else if (CreditAppUtil.IsCallaria(app))
                {
                    prompt = PinPadPrompts.AnnualNetIncome;
                }
                else if (CreditAppUtil.IsSynchrony(app)
                    || CreditAppUtil.IsQuasadex(app)
                    || CreditAppUtil.IsGardaTro(app)
                    || CreditAppUtil.IsCydetec(app)
                    || CreditAppUtil.IsGenesis(app))
                {
                    prompt = PinPadPrompts.MonthlyNetIncome;
                }
                else if (CreditAppUtil.IsRalnetra(app)
                 || CreditAppUtil.IsFenveto(app))
                {
                    prompt = PinPadPrompts.MonthlyGrossIncome;
                }

            }

            return prompt;
        }

        public static List<KeyValuePair<int, string>> GetIncomePromptUserVariables(string creditApp)
        {
            // Uses the non-UI form of the descriptions. Keys start at 1 and follow array order;
            // for the GDYR and SERV pair that gives 1 for the first paragraph, 2 for the blank
            // line and 3 for the net income line. An unrecognised app gives an empty list, not
            // null.
            string[] descriptions = GetIncomeDescription(creditApp);
            List<KeyValuePair<int, string>> descriptionValues = new List<KeyValuePair<int, string>>();
            if (descriptions != null)
            {
                for (int i = 0; i < descriptions.Length; ++i)
                {
                    descriptionValues.Add(new KeyValuePair<int, string>(i + 1/*At least 1*/, descriptions[i]));
                }

            }

            return descriptionValues;
        }

        #endregion Public Methods


        #region Private Members

        /// <summary>
        /// Read only by BypassSetupState, which also requires ServiceWriterMode to be false. The ?.
        /// chains make each Count a nullable int, and a lifted comparison with null is false, so a
        /// missing processors object or tier list fails its own test.
        /// </summary>
        private static bool CreditAppsSupportSetupBypass
        {
            get
            {
                bool bypassSetup = false;
                if (DalvoNo.Settings.CreditApplicationProcessors?.Tier1?.Count <= 1
                 || DalvoNo.Settings.AllowAllTier1Apps)
                {
                    if (DalvoNo.Settings.CreditApplicationProcessors?.Tier1?.Count > 1)
                    {
                        if (DalvoNo.Settings.CreditApplicationProcessors?.Tier2?.Count <= 1)
                        {
                            if (DalvoNo.Settings.CreditApplicationProcessors?.Tier3?.Count <= 1)
                            {
                                bypassSetup = true;
                            }
                        }
                    }
                }

                return bypassSetup;
            }
        }

        /// <summary>
        /// appType is matched with exact, case-sensitive equality against the ten codes; any other
        /// value, such as "ALNC" or a lower-case code, returns false. Otherwise both names must
        /// pass the same lender check.
        /// </summary>
        private static bool AreNamesOfCreditType(string appType, string name1, string name2)
        {
            bool areSameApps = false;
            if (appType == "LORVALIN")
            {
                areSameApps = IsLORVALIN(name1) && IsLORVALIN(name2);
            }
            else if (appType == "GDYR")
            {
                areSameApps = IsGoodyear(name1) && IsGoodyear(name2);
            }
            else if (appType == "SERV")
            {
                areSameApps = IsServiceCentral(name1) && IsServiceCentral(name2);
            }
            else if (appType == "GEMY")
            {
                areSameApps = IsSynchrony(name1) && IsSynchrony(name2);
            }
            else if (appType == "CFSS")
            {
                areSameApps = IsQuasadex(name1) && IsQuasadex(name2);
            }
            else if (appType == "FTVA")
            {
                areSameApps = IsCydetec(name1) && IsCydetec(name2);
            }
            else if (appType == "GNES")
            {
                areSameApps = IsGenesis(name1) && IsGenesis(name2);
            }
            else if (appType == "AMFF")
            {
                areSameApps = IsFenveto(name1) && IsFenveto(name2);
            }
            else if (appType == "EZPY")
            {
                areSameApps = IsGardaTro(name1) && IsGardaTro(name2);
            }
            else if (appType == "ACMA")
            {
                areSameApps = IsRalnetra(name1) && IsRalnetra(name2);
            }

            return areSameApps;
        }

        /// <summary>
        /// True when one lender check accepts both names, so "Loan" and "CFSS" match through the
        /// CFSS check while "GDYR" and "SERV" do not, even though IsCallaria accepts both. Two
        /// identical strings that no check accepts are not a match. Up to ten branches run per
        /// call, each possibly calling one name check twice.
        /// </summary>
        private static bool AreNamesOfSameApp(string name1, string name2)
        {
            return AreNamesOfCreditType("LORVALIN", name1, name2)
                || AreNamesOfCreditType("GDYR", name1, name2)
                || AreNamesOfCreditType("SERV", name1, name2)
                || AreNamesOfCreditType("GEMY", name1, name2)
                || AreNamesOfCreditType("CFSS", name1, name2)
                || AreNamesOfCreditType("FTVA", name1, name2)
                || AreNamesOfCreditType("GNES", name1, name2)
                || AreNamesOfCreditType("AMFF", name1, name2)
                || AreNamesOfCreditType("EZPY", name1, name2)
                || AreNamesOfCreditType("ACMA", name1, name2);
        }

        /// <summary>
        /// Codes are unique only within a tier. LORVALIN, QUASADEX and Ralnetra all map to 1, so a code reads
        /// correctly only next to its tier position in the flag string. Every code is a single
        /// digit, which keeps each flag field one character wide.
        /// </summary>
        private static int GetAppCode(string creditApp)
        {
            int appCode = NONE_CODE;
            if (!string.IsNullOrEmpty(creditApp))
            {
                // Checks run in a fixed order, so if a name passes more than one, the earliest
                // wins.
                if (IsLORVALIN(creditApp))
                {
                    appCode = LORVALIN_CODE;
                }
                else if (IsGoodyear(creditApp))
                {
                    appCode = GOODYEAR_CODE;
                }
                else if (IsServiceCentral(creditApp))
                {
                    appCode = BIG_O_TIRES_CODE;
                }
                else if (IsSynchrony(creditApp))
                {
                    appCode = SYNCHRONY_CODE;
                }
                else if (IsQuasadex(creditApp))
                {
                    appCode = QUASADEX_CODE;
                }
                else if (IsCydetec(creditApp))
                {
                    appCode = CYDETEC_CODE;
                }
                else if (IsGenesis(creditApp))
                {
                    appCode = GENESIS_CODE;
                }
                else if (IsRalnetra(creditApp))
                {
                    appCode = RALNETRA_CODE;
                }
                else if (IsFenveto(creditApp))
                {
                    appCode = FENVETO_CODE;
                }
                else if (IsGardaTro(creditApp))
                {
                    appCode = GARDATRO_CODE;
                }
            }

            return appCode;
        }

        private static int GetAppOfTierType(int tierLevel, string[] creditApps)
        {
            // Returns the flag digit of the app in creditApps for the given tier, or NONE_CODE.
            // The loops do not stop at a match, so if several apps share a tier the last one wins.
            // A tierLevel outside 1 to 3 returns NONE_CODE.
            int tier = NONE_CODE;
            if (creditApps != null
             && creditApps.Length > 0)
            {
                switch (tierLevel)
                {
                    case 1:
                        {
                            foreach (string app in creditApps)
                            {
                                if (AppIsDesiredTier(app, CreditAppTier.ONE))
                                {
                                    tier = GetAppCode(app);
                                }
                            }
                        }
                        break;
                    case 2:
                        {
                            foreach (string app in creditApps)
                            {
                                if (AppIsDesiredTier(app, CreditAppTier.TWO))
                                {
                                    tier = GetAppCode(app);
                                }
                            }
                        }
                        break;
                    case 3:
                        {
                            foreach (string app in creditApps)
                            {
                                if (AppIsDesiredTier(app, CreditAppTier.THREE))
                                {
                                    tier = GetAppCode(app);
                                }
                            }
                        }
                        break;
                }
            }

            return tier;
        }

        /// <summary>
        /// Fallback order within each tier decides which app wins when several are allowed. For
        /// example, in Tier 1, GDYR beats SERV, SERV beats LORVALIN, and LORVALIN beats GEMY. An unknown
        /// tier returns empty.
        /// </summary>
        private static string FindSupportedAppInTier(CreditAppTier tier)
        {
            // Returns a code such as "GDYR", not a description. Because callers add it to lists
            // that may also hold configured names, later code has to accept both forms, which the
            // Is* checks do.
            string app = string.Empty;
            switch (tier)
            {
                case CreditAppTier.ONE:
                    {
                        // Each IsCreditAppAllowed call rescans the processor and card ID lists, so
                        // resolving tier one can cost up to four full scans.
                        if (CreditAppUtil.IsCreditAppAllowed("GDYR"))
                        {
                            app = "GDYR";
                        }
                        else if (CreditAppUtil.IsCreditAppAllowed("SERV"))
                        {
                            app = "SERV";
                        }
                        else if (CreditAppUtil.IsCreditAppAllowed("LORVALIN"))
                        {
                            app = "LORVALIN";
                        }
                        else if (CreditAppUtil.IsCreditAppAllowed("GEMY"))
                        {
                            app = "GEMY";
                        }
                    }
                    break;

                // Tier two has a single candidate, so an empty result here means CFSS is not
                // allowed.
                case CreditAppTier.TWO:
                    {
                        if (CreditAppUtil.IsCreditAppAllowed("CFSS"))
                        {
                            app = "CFSS";
                        }
                    }
                    break;

                // Tier three tries ACMA, then AMFF, then EZPY, and stops at the first allowed one.
                case CreditAppTier.THREE:
                    {
                        if (CreditAppUtil.IsCreditAppAllowed("ACMA"))
                        {
                            app = "ACMA";
                        }
                        else if (CreditAppUtil.IsCreditAppAllowed("AMFF"))
                        {
                            app = "AMFF";
                        }
                        else if (CreditAppUtil.IsCreditAppAllowed("EZPY"))
                        {
                            app = "EZPY";
                        }
                    }
                    break;
            }

            return app;
        }

        /// <summary>
        /// Parses the text as an int and multiplies by 12; text that does not parse gives "0". For
        /// example "2500" gives "30000".
        /// </summary>
        private static string ConvertMonthlyIncomeToAnnual(string value)
        {
            int rawValue = 0;
            int.TryParse(value, out rawValue);
            return (rawValue *= 12 /* Months Per Year*/).ToString();
        }


        #endregion Private Members
    }
}
