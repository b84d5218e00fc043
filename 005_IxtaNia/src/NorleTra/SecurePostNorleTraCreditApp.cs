/*
 * Builds and sends a credit application for the GEMY application type on top of
 * SecurePostCreditApp, keeping applicant and co-applicant fields in the inherited key/value store
 * through the indexer. Property setters normalise or length-limit each value before storing it,
 * and several ignore a value that fails their checks, which leaves any earlier value in place.
 * Parse fills these properties from a parameter string, and ToSecondaryAppParams serialises a
 * subset as "/Key:value" pairs. Each Process method starts a post with InitPostParams, adds fields
 * with AddPostParam and ends with MakeWebRequest. ProcessCreditApplication chooses between
 * accepting a screened application and sending a full one, depending on whether OrderID and
 * TransactionID are both set.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IxtaNia.NorleTra
{
    /// <summary>
    /// The indexer keys used here, such as ci_firstname, the coapp keys and custom2 to custom6,
    /// reach AddPostParam unchanged on the full-application path, because that path posts every
    /// stored pair as is.
    /// </summary>
    class SecurePostNorleTraCreditApp : SecurePostCreditApp
    {
        /// <summary>
        /// Particpating customers requiring application decisions
        /// are required to process these two fields.
        /// </summary>
        private string _orderId;
        /// <summary>
        /// Both IDs are kept outside the property store, so the full-application loop over
        /// _properties never posts them. When both are non-empty, ProcessCreditApplication takes
        /// the accept path instead.
        /// </summary>
        private string _transactionId;

        #region Constructors
        /// <summary>
        /// Takes the account, sub ID, merchant PIN and URL from QuataTra.Parameters.
        /// </summary>
        public SecurePostNorleTraCreditApp():this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
            QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
        { }

        public SecurePostNorleTraCreditApp(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url) {
            // Both IDs start null, so a new instance sends a full application from
            // ProcessCreditApplication until both are set.
            _orderId = null;
            _transactionId = null;
        }
        #endregion

        #region Properties
        public string OrderID {
            get { return _orderId; }
            // Only what Validation.DigitsOnly returns is stored; if that is empty,
            // ProcessCreditApplication treats the ID as unset.
            set { _orderId = Validation.DigitsOnly(value); }
        }

        public string TransactionID {
            // TransactionID follows the same digits-only rule as OrderID.
            get { return _transactionId; }
            set { _transactionId = Validation.DigitsOnly(value); }
        }

        public string FirstName {
            get { return this["ci_firstname"]; }
            set { this["ci_firstname"] = Validation.EnforceLength(value, 30); }
        }

        public string MiddleInitial {
            get { return this["ci_middlename"]; }
            set { this["ci_middlename"] = Validation.EnforceLength(value, 1); }
        }

        public string LastName {
            get { return this["ci_lastname"]; }
            set { this["ci_lastname"] = Validation.EnforceLength(value, 30); }
        }

        public string Mobile {
            get { return this["ci_mobile"]; }
            set { this["ci_mobile"] = Validation.EnforceLength(value, 16); }
        }

        public string RelativePhone
        {
            get { return this["relativephone"]; }
            set { this["relativephone"] = Validation.EnforceLength(value, 16); }
        }

        public string PhotoIDType {
            get { return this["photoidtype"]; }
            set {
                // Any value other than exactly "D", including "d" or null, is stored as "O", so
                // once set the key holds one of those two letters.
                this["photoidtype"] = (value == "D" ? "D" : "O");
            }
        }

        public bool HasOtherPhotoID {
            // This is true only for "O": it is false for a driver licence and also when no type
            // has been stored.
            get { return (this["photoidtype"] == "O"); }
        }

        public string PhotoIDNum {
            get { return this["photoidnumber"]; }
            set { this["photoidnumber"] = Validation.EnforceLength(value, 32); }
        }

        public string PhotoIDExp {
            get { return this["photoidexpdate"]; }
            set { SetPhotoIDExpField("photoidexpdate", value); }
        }

        public string PhotoIDState {
            get { return this["photoidstatecode"]; }
            set { this["photoidstatecode"] = Validation.EnforceLength(value, 2); }
        }

        public string PrimaryId {
            // Parse fills this with the description from ParsePrimaryId rather than the raw code.
            get { return this["custom2"]; }
            set { this["custom2"] = Validation.EnforceLength(value, 64); }
        }

        public string SecondaryId {
            get { return this["custom3"]; }
            set { this["custom3"] = Validation.EnforceLength(value, 64); }
        }

        public string RentOrOwn {
            get { return this["rentorownind"]; }
            set { SetRentOrOwnField("rentorownind", value); }
        }

        public bool IsRenting {
            // This compares against the single letter SetRentOrOwnField stores; for example "rent"
            // is stored as "R" and reads true.
            get { return (this["rentorownind"] == "R"); }
        }

        public string TimeAtResidence {
            get { return this["timeatresidence"]; }
            set { SetTimeAtResidenceField("timeatresidence", value); }
        }

        public string YearsAtAddress {
            get {
                // Takes the first two of the four digits SetTimeAtResidenceField stores and strips
                // leading zeros: "0503" gives "5", "1200" gives "12" and "0006" gives an empty
                // string.
                return (!string.IsNullOrEmpty(this["timeatresidence"]) ?
                    this["timeatresidence"].Substring(0, 2).TrimStart(new char[] { '0' }) :
                    string.Empty);
            }
        }

        public string TimeAtJob {
            get { return this["timeatjob"]; }
            set {
                bool removed = RemoveEmptyProperty("timeatjob", value);
                // The value is stored only when the raw value has four characters and
                // Validation.DigitsOnly also returns four. So "0306" is kept, while "306" is
                // ignored and any earlier value stays.
                if (!removed &&
                    value.Length == 4 &&
                    Validation.DigitsOnly(value).Length == 4) {
                    this["timeatjob"] = value;
                }
            }
        }

        public string YearlyIncome{
            get { return this["yearlyincome"]; }
            set { SetDecimalField("yearlyincome", value, false); }
        }

        public string RequestedCreditLimit {
            get { return this["requestedcreditlimit"]; }
            set { SetDecimalField("requestedcreditlimit", value, false); }
        }

        public bool JointAccount {
            // The value is stored as "2" for joint and "1" otherwise; the getter is true only for
            // "2", so an unset key reads as not joint.
            get { return (this["jointaccountind"] == "2"); }
            set { this["jointaccountind"] = (value ? "2" : "1"); }
        }

        public string CoAppFirstName {
            get { return this["coappfirstname"]; }
            set { this["coappfirstname"] = Validation.EnforceLength(value, 30); }
        }

        public string CoAppLastName {
            get { return this["coapplastname"]; }
            set { this["coapplastname"] = Validation.EnforceLength(value, 30); }
        }

        public string CoAppMiddleInitial {
            get { return this["coappmiddlename"]; }
            set { this["coappmiddlename"] = Validation.EnforceLength(value, 1); }
        }

        public string CoAppSSNum {
            get { return this["coappssnum"]; }
            set { SetSSNField("coappssnum", value); }
        }

        public DateTime CoAppDOB {
            get { return GetDOB(this["coappdateofbirthyear"], this["coappdateofbirthmonth"], this["coappdateofbirthday"]); }
            set {
                // Parts are stored without zero padding; for example 7 March 1985 becomes "1985",
                // "3" and "7".
                this["coappdateofbirthyear"] = value.Year.ToString();
                this["coappdateofbirthmonth"] = value.Month.ToString();
                this["coappdateofbirthday"] = value.Day.ToString();
            }
        }

        public string CoAppDOBString {
            get { return GetDOBString(CoAppDOB); }
        }

        public string CoAppAddress1 {
            get { return this["coappaddress1"]; }
            set { this["coappaddress1"] = Validation.EnforceLength(value, 64); }
        }

        public string CoAppAddress2 {
            get { return this["coappaddress2"]; }
            set { this["coappaddress2"] = Validation.EnforceLength(value, 64); }
        }

        public string CoAppCity {
            get { return this["coappcity"]; }
            set { this["coappcity"] = Validation.EnforceLength(value, 32); }
        }

        public string CoAppState {
            get { return this["coappstate"]; }
            set { this["coappstate"] = Validation.EnforceLength(value, 32); }
        }

        public string CoAppZip {
            get { return this["coappzipcode"]; }
            set { this["coappzipcode"] = Validation.EnforceLength(value, 16); }
        }

        public string CoAppPhone {
            get { return this["coapphomephone"]; }
            set { this["coapphomephone"] = Validation.EnforceLength(value, 16); }
        }

        public string CoAppMobile {
            get { return this["coappmobilephone"]; }
            set { this["coappmobilephone"] = Validation.EnforceLength(value, 16); }
        }

        public string CoAppRelativePhone
        {
            get { return this["coapprelativephone"]; }
            set { this["coapprelativephone"] = Validation.EnforceLength(value, 16); }
        }

        public string CoAppCompanyPhone {
            get { return this["coappbusinessphone"]; }
            set { this["coappbusinessphone"] = Validation.EnforceLength(value, 16); }
        }

        public string CoAppEmail {
            get { return this["coappemail"]; }
            set { SetEmailField("coappemail", value); }
        }

        public string CoAppPhotoIDType {
            get { return this["coappphotoidtype"]; }
            set {
                // The same rule as PhotoIDType applies: anything but exactly "D" is stored as "O".
                this["coappphotoidtype"] = (value == "D" ? "D" : "O");
            }
        }

        public bool CoAppHasOtherPhotoID {
            get { return (this["coappphotoidtype"] == "O"); }
        }

        public string CoAppDLNum {
            get { return this["coappdlnum"]; }
            set { this["coappdlnum"] = Validation.EnforceLength(value, 32); }
        }

        public string CoAppDLNumState {
            get { return this["coappdlnumstate"]; }
            set { this["coappdlnumstate"] = Validation.EnforceLength(value, 32); }
        }

        public string CoAppPhotoIDNum {
            get { return this["coappphotoidnumber"]; }
            set { this["coappphotoidnumber"] = Validation.EnforceLength(value, 32); }
        }

        public string CoAppPhotoIDExp {
            get { return this["coappphotoidexpdate"]; }
            set { SetPhotoIDExpField("coappphotoidexpdate", value); }
        }

        public string CoAppPhotoIDState {
            get { return this["coappphotoidtstatecode"]; }
            set { this["coappphotoidtstatecode"] = Validation.EnforceLength(value, 2); }
        }

        public string CoAppPrimaryId {
            get { return this["custom4"]; }
            set { this["custom4"] = Validation.EnforceLength(value, 64); }
        }

        public string CoAppSecondaryId {
            get { return this["custom5"]; }
            set { this["custom5"] = Validation.EnforceLength(value, 64); }
        }

        public string CoAppRentOrOwn {
            get { return this["coapprentorownind"]; }
            set { SetRentOrOwnField("coapprentorownind", value); }
        }

        public bool CoAppIsRenting {
            get { return (this["coapprentorownind"] == "R"); }
        }

        public string CoAppTimeAtResidence {
            get { return this["coapptimeatresidence"]; }
            set { SetTimeAtResidenceField("coapptimeatresidence", value); }
        }

        public string CoAppYearsAtAddress {
            get {
                // This mirrors YearsAtAddress for the co-applicant's four-digit value, e.g. "1500"
                // gives "15".
                return (!string.IsNullOrEmpty(this["coapptimeatresidence"]) ?
                    this["coapptimeatresidence"].Substring(0, 2).TrimStart(new char[] { '0' }) :
                    string.Empty);
            }
        }

        public string CoAppTimeAtJob {
            get { return this["coapptimeatjob"]; }
            set {
                bool removed = RemoveEmptyProperty("coapptimeatjob", value);
                if (!removed) {
                    string digitsOnly = Validation.DigitsOnly(value);
                    // This is the same four-character test as TimeAtJob, with an added empty check
                    // on the digits before their length is read.
                    if (value.Length == 4 &&
                        !string.IsNullOrEmpty(digitsOnly) &&
                        digitsOnly.Length == 4) {
                        this["coapptimeatjob"] = value;
                    }
                }
            }
        }

        public string CoAppYearlyIncome{
            get { return this["coappyearlyincome"]; }
            set { SetDecimalField("coappyearlyincome", value, false); }
        }

        public string AssociateNumber {
            // Parse sets this from either associateid or salesrep, and ToSecondaryAppParams sends
            // it as SalesRep.
            get { return this["custom6"]; }
            set { this["custom6"] = Validation.EnforceLength(value, 64); }
        }
        #endregion

        #region Public methods
        public void SetName(string name) {
            string first, last;
            // Names change only when Validation.SplitName succeeds; otherwise FirstName and
            // LastName keep their earlier values. Each part still passes through the 30-character
            // limit of its own property.
            if (Validation.SplitName(name, out first, out last)) {
                FirstName = first;
                LastName = last;
            }
        }

        /// <summary>
        /// Matches the first three characters case-insensitively, so "passport" or "PAS-123" gives
        /// "Passport". Any other prefix returns null.
        /// </summary>
        public static string ParsePrimaryId(string value) {
            string imageId = null;
            // The length check stops Substring(0, 3) from reading past the end, so null, empty,
            // one- and two-character inputs all return null.
            if (!string.IsNullOrEmpty(value) && value.Length > 2) {
                value = value.Substring(0, 3).ToUpper();
                switch (value) {
                    case "DRI":
                        imageId = "Driver License";
                        break;
                    case "GOV":
                        imageId = "Government Issued ID";
                        break;
                    case "GRE":
                        imageId = "Green / Resident / Alien Card";
                        break;
                    case "MIL":
                        imageId = "Military ID";
                        break;
                    case "PAS":
                        imageId = "Passport";
                        break;
                    case "STA":
                        imageId = "State Issued ID";
                        break;
                }
            }
            return imageId;
        }

        /// <summary>
        /// Only the first character is read: C or c gives "Credit Card", O or o gives "Other", and
        /// anything else, including null or empty, gives null.
        /// </summary>
        public static string ParseSecondaryId(string value) {
            string imageId = null;
            if (!string.IsNullOrEmpty(value)) {
                if (value[0] == 'C' || value[0] == 'c') {
                    imageId = "Credit Card";
                } else if (value[0] == 'O' || value[0] == 'o') {
                    imageId = "Other";
                }
            }
            return imageId;
        }
        #endregion

        #region Protected methods
        protected void SetEmailField(string key, string value) {
            // If RemoveEmptyProperty reports that it removed the key, nothing more happens.
            // Otherwise the value is trimmed, cut to 60 characters and validated, and the form
            // returned through checkEmail is what gets stored.
            bool removed = RemoveEmptyProperty(key, value);
            if (!removed) {
                string checkEmail = null;
                value = Validation.EnforceLength(value.Trim(), 60);
                // A value that fails ValidateEmail is dropped, and any earlier address stays
                // stored.
                if (Validation.ValidateEmail(value, out checkEmail)) {
                    this[key] = checkEmail;
                }
            }
        }

        /// <summary>
        /// Normalises a photo ID expiry to four digits in the form MMYY; a value that cannot be
        /// brought to that form is ignored, and the earlier value stays.
        /// </summary>
        private void SetPhotoIDExpField(string key, string value) {
            bool removed = RemoveEmptyProperty(key, value);
            if (!removed) {
                ushort month = 0, year = 0;
                string digitsOnly = Validation.DigitsOnly(value);
                if (value.Contains("-")) {
                    // A single dash in five characters or fewer, such as "03-27", is widened to
                    // "03-1-27" so the parser gets a day. DateTime.TryParse then reads the value
                    // according to the current culture.
                    if (value.IndexOf('-') == value.LastIndexOf('-') && value.Length <= 5) {
                        value = value.Replace("-", "-1-");
                    }
                    DateTime dateValue;
                    if (DateTime.TryParse(value, out dateValue)) {
                        // Year.ToString().Substring(2) keeps the last two digits of a four-digit
                        // year, so March 2027 is stored as "0327".
                        this[key] = dateValue.Month.ToString("00") + dateValue.Year.ToString().Substring(2);
                    }
                } else {
                    // Six digits are read as MMYYYY, so "032027" becomes "03" plus "27", giving
                    // "0327".
                    if (digitsOnly.Length == 6) {
                        digitsOnly = digitsOnly.Substring(0, 2) + digitsOnly.Substring(4);
                    }
                    // The month half must be 1 to 12, so "1327" is rejected; the year half only
                    // has to parse as a number.
                    if (digitsOnly.Length == 4 &&
                        ushort.TryParse(digitsOnly.Substring(0, 2), out month) &&
                        month >= 1 && month <= 12 &&
                        ushort.TryParse(digitsOnly.Substring(2), out year)) {
                        this[key] = digitsOnly;
                    }
                }
            }
        }

        private void SetRentOrOwnField(string key, string value) {
            bool removed = RemoveEmptyProperty(key, value);
            if (!removed) {
                // Only the first character counts, upper-cased: "rent" gives R and "x" is mapped
                // to A. Any letter outside R, O, A and E falls back to O, so "home" stores O.
                char ch = value.ToUpper()[0];
                if (ch == 'X') ch = 'A';
                this[key] = ("ROAE".IndexOf(ch) == -1 ? "O" : ch.ToString());
            }
        }

        /// <summary>
        /// Widens the digits from Validation.DigitsOnly to four: "5" becomes "05" and then "0500",
        /// "12" becomes "1200", and a four-digit value is kept. Three digits, or more than four,
        /// are not stored, and any earlier value stays.
        /// </summary>
        private void SetTimeAtResidenceField(string key, string value) {
            bool removed = RemoveEmptyProperty(key, value);
            if (!removed) {
                string digitsOnly = Validation.DigitsOnly(value);
                if (digitsOnly.Length == 1) digitsOnly = "0" + digitsOnly;
                if (digitsOnly.Length == 2) digitsOnly += "00";
                if (digitsOnly.Length == 4) {
                    this[key] = digitsOnly;
                }
            }
        }
        #endregion

        #region Overrides

        # region Public methods
        /// <summary>
        /// Removes the photo ID type together with both the driver-licence keys and the other-ID
        /// keys, so HasOtherPhotoID reads false until a new type is set.
        /// </summary>
        public void ClearPhotoID() {
            // primary photoID type is either 'D' for drivers license or 'O' for other photoID
            _properties.Remove("photoidtype");
            _properties.Remove("ci_dlnum");
            _properties.Remove("ci_dlnumstate");
            _properties.Remove("photoidnumber");
            _properties.Remove("photoidexpdate");
            _properties.Remove("photoidstatecode");
        }

        /// <summary>
        /// Clears the co-applicant photo ID keys in the same way as ClearPhotoID.
        /// </summary>
        public void ClearCoAppPhotoID() {
            // primary photoID type is either 'D' for drivers license or 'O' for other photoID
            _properties.Remove("coappphotoidtype");
            _properties.Remove("coappdlnum");
            _properties.Remove("coappdlnumstate");
            _properties.Remove("coappphotoidnumber");
            _properties.Remove("coappphotoidexpdate");
            _properties.Remove("coappphotoidtstatecode");
        }

        /// <summary>
        /// Removes every stored key that starts with "coapp". Keys under other names are left, such
        /// as custom4 and custom5 behind CoAppPrimaryId and CoAppSecondaryId.
        /// </summary>
        public void ClearCoApp() {
            // Keys are collected first and removed afterwards because the first loop enumerates
            // the store's Keys, and changing the collection during that enumeration would
            // invalidate the enumerator.
            List<string> removal = new List<string>();
            foreach (string key in _properties.Keys) {
                if (key.StartsWith("coapp")) {
                    removal.Add(key);
                }
            }
            foreach (string key in removal) {
                _properties.Remove(key);
            }
        }

        /// <summary>
        /// Each recognised key assigns the matching property, so the setters' normalisation and
        /// checks apply to parsed values; unrecognised keys are skipped.
        /// </summary>
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(string strInitParams) {
            GenericParameters oParams = new GenericParameters(strInitParams);

            // These defaults are set before the loop so that rentorown, joint or jointaccount in
            // the input can override them.
            RentOrOwn = "R";
            JointAccount = false;

            foreach (string key in oParams.Keys) {
                string value = oParams[key];
                switch (key) {
                    case "firstname":
                        FirstName = value;
                        break;
                    case "middleinitial":
                    case "middlename":
                        MiddleInitial = value;
                        break;
                    case "lastname":
                        LastName = value;
                        break;
                    case "ssn":
                        SSNum = value;
                        break;
                    case "dob":
                        DOB = AsDateTime(value);
                        break;
                    case "address":
                    case "address1":
                        Address1 = value;
                        break;
                    case "address2":
                        Address2 = value;
                        break;
                    case "city":
                        City = value;
                        break;
                    case "state":
                        State = value;
                        break;
                    case "zip":
                        Zip = value;
                        break;

                    case "relativephone":
                        RelativePhone = value;
                        break;

                    case "coapprelativephone":
                        CoAppRelativePhone = value;
                        break;

                    case "rentorown":
                        RentOrOwn = value;
                        break;
                    case "phone":
                    case "homephone":
                        Phone = value;
                        break;
                    case "businessphone":
                    case "companyphone":
                    case "workphone":
                        CompanyPhone = value;
                        break;
                    case "mobile":
                    case "mobilephone":
                        Mobile = value;
                        break;
                    case "email":
                        Email = value;
                        break;
                    case "dlnum":
                        // dlnum and photoid/photoidnum each set PhotoIDType, so when both appear,
                        // the one met last in the loop decides the type.
                        PhotoIDType = "D";
                        DLNum = value;
                        break;
                    case "dlstate":
                        DLNumState = value.ToUpper();
                        break;
                    case "photoid":
                    case "photoidnum":
                        PhotoIDType = "O";
                        PhotoIDNum = value;
                        break;
                    case "photoidstate":
                        DLNumState = value;
                        break;
                    case "dlexp":
                    case "photoidexp":
                        PhotoIDExp = value;
                        break;
                    case "income":
                    case "yearlyincome":
                        YearlyIncome = value;
                        break;
                    case "amount":
                    case "requestedcreditlimit":
                        RequestedCreditLimit = value;
                        break;
                    case "timeatresidence":
                    case "yearsataddress":
                        TimeAtResidence = value;
                        break;
                    case "timeatjob":
                        TimeAtJob = value;
                        break;
                    case "joint":
                    case "jointaccount":
                        JointAccount = AsBool(value);
                        break;

                    case "coappfirstname":
                        CoAppFirstName = value;
                        break;
                    case "coapplastname":
                        CoAppLastName = value;
                        break;
                    case "coappmiddlename":
                    case "coappmiddleinitial":
                        CoAppMiddleInitial = value;
                        break;
                    case "coappssn":
                        CoAppSSNum = value;
                        break;
                    case "coappdob":
                        CoAppDOB = AsDateTime(value);
                        break;
                    case "coappaddress":
                    case "coappaddress1":
                        CoAppAddress1 = value;
                        break;
                    case "coappaddress2":
                        CoAppAddress2 = value;
                        break;
                    case "coappcity":
                        CoAppCity = value;
                        break;
                    case "coappstate":
                        CoAppState = value;
                        break;
                    case "coappzip":
                        CoAppZip = value;
                        break;
                    case "coappphone":
                    case "coapphomephone":
                        CoAppPhone = value;
                        break;
                    case "coappmobile":
                    case "coappmobilephone":
                        CoAppMobile = value;
                        break;
                    case "coappbusinessphone":
                    case "coappcompanyphone":
                    case "coappworkphone":
                        CoAppCompanyPhone = value;
                        break;
                    case "coappemail":
                        CoAppEmail = value;
                        break;
                    case "coappdlnum":
                        CoAppPhotoIDType = "D";
                        CoAppDLNum = value;
                        break;
                    case "coappdlstate":
                        CoAppDLNumState = value;
                        break;
                    case "coappphotoid":
                    case "coappphotoidnum":
                        CoAppPhotoIDType = "O";
                        CoAppPhotoIDNum = value;
                        break;
                    case "coappdlexp":
                    case "coappphotoidexp":
                        CoAppPhotoIDExp = value;
                        break;
                    case "coappphotoidstate":
                        CoAppPhotoIDState = value;
                        break;
                    case "coapprentorown":
                        CoAppRentOrOwn = value;
                        break;
                    case "coapptimeatresidence":
                    case "coappyearsataddress":
                        CoAppTimeAtResidence = value;
                        break;
                    case "coapptimeatjob":
                        CoAppTimeAtJob = value;
                        break;
                    case "coappincome":
                    case "coappyearlyincome":
                        CoAppYearlyIncome = value;
                        break;

                    case "signx":
                        SignX = AsBool(value);
                        break;
                    case "tokenize":
                        // tokenize can only turn Tokenize on, while tokenizecreditapp sets it
                        // outright, so the result depends on which of the two keys is met last.
                        Tokenize |= AsBool(value);
                        break;
                    case "tokenizecreditapp":
                        Tokenize = AsBool(value);
                        break;

                    case "primaryid":
                        // This stores the description from ParsePrimaryId, not the raw code; an
                        // unrecognised code yields null.
                        PrimaryId = ParsePrimaryId(value);
                        break;
                    case "secondaryid":
                        SecondaryId = ParseSecondaryId(value);
                        break;
                    case "associateid":
                    case "salesrep":
                        AssociateNumber = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Appends the key and then the value, with no separator beyond the key's own slash and
        /// colon. A null or empty value is skipped, so its key is absent from the result.
        /// </summary>
        private void AppendSecondaryAppParam(ref StringBuilder result, string key, string value) {
            if (!string.IsNullOrEmpty(value)) {
                result.Append(key).Append(value);
            }
        }

        /// <summary>
        /// Builds one string such as "/FirstName:A/LastName:B/City:C" from the current properties,
        /// in the fixed order below.
        /// </summary>
        public string ToSecondaryAppParams() {
            StringBuilder result = new StringBuilder();
            AppendSecondaryAppParam(ref result, "/FirstName:", FirstName);
            AppendSecondaryAppParam(ref result, "/MiddleInitial:", MiddleInitial);
            AppendSecondaryAppParam(ref result, "/LastName:", LastName);
            AppendSecondaryAppParam(ref result, "/Address1:", Address1);
            AppendSecondaryAppParam(ref result, "/Address2:", Address2);
            AppendSecondaryAppParam(ref result, "/City:", City);
            AppendSecondaryAppParam(ref result, "/State:", State);
            AppendSecondaryAppParam(ref result, "/Zip:", Zip);
            AppendSecondaryAppParam(ref result, "/Phone:", Phone);
            AppendSecondaryAppParam(ref result, "/Mobile:", Mobile);
            AppendSecondaryAppParam(ref result, "/CompanyPhone:", CompanyPhone);
            AppendSecondaryAppParam(ref result, "/Email:", Email);

            AppendSecondaryAppParam(ref result, "/SSN:", SSNum);
            // The formatted date is never empty, so the /DOB: entry is always present, even when
            // no date of birth was set.
            AppendSecondaryAppParam(ref result, "/DOB:", DOB.ToString("MM-dd-yyyy"));

            // A driver licence sends only its number, and any other type sends its number and
            // expiry; DLNumState is sent in both cases.
            if (PhotoIDType == "D") {
                AppendSecondaryAppParam(ref result, "/DLNum:", DLNum);
            } else {
                AppendSecondaryAppParam(ref result, "/PhotoIDNum:", PhotoIDNum);
                AppendSecondaryAppParam(ref result, "/PhotoIDExp:", PhotoIDExp);
            }
            AppendSecondaryAppParam(ref result, "/DLNumState:", DLNumState);
            if (!string.IsNullOrEmpty(YearlyIncome)) {
                decimal income;
                income = 0m;
                // Only a positive value that decimal.TryParse accepts is sent, and it is
                // multiplied by 12 first, so a stored "2500" goes out as "30000.00".
                if (decimal.TryParse(YearlyIncome, out income) && income > 0m) {
                    income = income * 12m;
                    AppendSecondaryAppParam(ref result, "/YearlyIncome:", income.ToString("0.00"));
                }
            }
            AppendSecondaryAppParam(ref result, "/Amount:", RequestedCreditLimit);
            AppendSecondaryAppParam(ref result, "/SalesRep:", AssociateNumber);
            return result.ToString();
        }

        /// <summary>
        /// Both branches reset LastError and end in MakeWebRequest, whose result is returned.
        /// </summary>
        public override bool ProcessCreditApplication() {
            LastError = string.Empty;

            // When both IDs hold digits, a screened application is accepted by posting them with a
            // fixed list of keys; otherwise a full application is sent with every stored key.
            if (!string.IsNullOrEmpty(_orderId) && !string.IsNullOrEmpty(_transactionId)) {
                InitPostParams("cc_quickscreen_accept");
                AddPostParam("applicationtype", "GEMY");
                AddPostParam("orderkeyid", _orderId);
                AddPostParam("historykeyid", _transactionId);
                // Each key is passed to AddPostParam whatever the indexer returns for it, in this
                // order, including keys that were never set.
                string[] appAcceptParamNames = new string[] {
                    "ci_ssnum", "ci_dateofbirthmonth", "ci_dateofbirthday", "ci_dateofbirthyear",
                    "photoidtype", "ci_dlnum", "ci_dlnumstate", "photoidexpdate",
                    "photoidstatecode", "photoidnumber", "rentorownind", "yearlyincome",
                    "ci_email", "ci_phone", "ci_mobile", "ci_companyphone", "relativephone", "requestedcreditlimit"
                };
                foreach (string key in appAcceptParamNames) {
                    AddPostParam(key, this[key]);
                }

                // amount repeats RequestedCreditLimit and is added only when that value is
                // non-empty.
                if (!string.IsNullOrEmpty(RequestedCreditLimit))
                {
                    AddPostParam("amount", RequestedCreditLimit);
                }
            } else {
                InitPostParams("cc_applyforcredit");
                AddPostParam("applicationtype", "GEMY");
                // Every stored pair is posted, so anything set through the indexer, including
                // co-applicant and custom keys, goes out under its own key name.
                foreach (KeyValuePair<string, string> pair in _properties) {
                    AddPostParam(pair.Key, pair.Value);
                }

                if (!string.IsNullOrEmpty(RequestedCreditLimit))
                {
                    AddPostParam("amount", RequestedCreditLimit);
                }

                // A middle initial, when present, sits between single spaces; without one, a
                // single space joins the names.
                string middleInitial = string.IsNullOrEmpty(MiddleInitial) ? " " : " " + MiddleInitial + " ";
                string acctName = FirstName + middleInitial + LastName;
                acctName = acctName.Trim();
                // A name over 32 characters is rebuilt from at most 14 first-name and 15 last-name
                // characters. With an initial that is 14 + 3 + 15 = 32; without one it is 14 + 1 +
                // 15 = 30.
                if (!string.IsNullOrEmpty(acctName) && acctName.Length > 32) {
                    string first = FirstName.Length > 14 ? FirstName.Substring(0, 14) : FirstName;
                    string last = LastName.Length > 15 ? LastName.Substring(0, 15) : LastName;
                    acctName = first + middleInitial + last;
                    acctName = acctName.Trim();
                }
                AddPostParam("acctname", acctName);
            }

            return MakeWebRequest();
        }

        /// <summary>
        /// Checks the fields in a fixed order and records only the first missing one in LastError;
        /// the result is then read from Error.
        /// </summary>
        public bool HasQuickScreenRequirements() {
            LastError = string.Empty;
            if (string.IsNullOrEmpty(FirstName)) {
                LastError = "Missing First Name";
            } else if (string.IsNullOrEmpty(LastName)) {
                LastError = "Missing Last Name";
            } else if (string.IsNullOrEmpty(Address1)) {
                LastError = "Missing Address";
            } else if (string.IsNullOrEmpty(City)) {
                LastError = "Missing City";
            } else if (string.IsNullOrEmpty(State)) {
                LastError = "Missing State";
            } else if (string.IsNullOrEmpty(Zip)) {
                LastError = "Missing Zip";
            }
            return !Error;
        }

        public bool ProcessQuickScreen() {
            // Returns false without a request when the requirements check fails, leaving its
            // message in LastError.
            if (!HasQuickScreenRequirements()) return false;

            InitPostParams("cc_quickscreen");
            AddPostParam("applicationtype", "GEMY");
            string[] appParamNames = new string[] {
                "ci_firstname", "ci_lastname", "ci_middlename", "residence_address1",
                "residence_address2", "residence_city", "residence_state", "residence_zip"
            };
            foreach(string key in appParamNames) {
                AddPostParam(key, this[key]);
            }
            return MakeWebRequest();
        }

        /// <summary>
        /// Uses the IDs passed in, not OrderID and TransactionID, after reducing each to digits. An
        /// empty result sets LastError and returns false without a request.
        /// </summary>
        public bool ProcessQuickScreenDecline(string orderId, string transactionId) {
            bool success = false;
            orderId = Validation.DigitsOnly(orderId);
            transactionId = Validation.DigitsOnly(transactionId);
            if (string.IsNullOrEmpty(orderId)) {
                LastError = "Invalid Order ID";
            } else if (string.IsNullOrEmpty(transactionId)) {
                LastError = "Invalid Transaction ID";
            } else {
                InitPostParams("cc_quickscreen_decline");
                AddPostParam("applicationtype", "GEMY");
                AddPostParam("orderkeyid", orderId);
                AddPostParam("historykeyid", transactionId);
                success = MakeWebRequest();
            }
            return success;
        }

        /// <summary>
        /// Handles the IDs the same way as ProcessQuickScreenDecline, but this post carries no
        /// applicationtype field.
        /// </summary>
        public bool ProcessCreditDecision(string orderId, string transactionId) {
            bool success = false;
            orderId = Validation.DigitsOnly(orderId);
            transactionId = Validation.DigitsOnly(transactionId);
            if (string.IsNullOrEmpty(orderId)) {
                LastError = "Invalid Order ID";
            } else if (string.IsNullOrEmpty(transactionId)) {
                LastError = "Invalid Transaction ID";
            } else {
                InitPostParams("cc_applyforcredit_decision");
                AddPostParam("orderkeyid", orderId);
                AddPostParam("historykeyid", transactionId);
                success = MakeWebRequest();
            }
            return success;
        }
        #endregion

        #endregion
    }
}
