/*
 * Models a payment transaction request: an abstract base carrying the amount, the merchant order
 * number and the consumer details, plus two extension classes that hold auto-rental and
 * auto-repair fields in the keyed store inherited from SecurePostExtension. Static helpers build
 * key/label pairs for financing term choices, and the minimum amounts in some labels come from
 * runtime settings. The consumer properties on SecurePost all forward to one
 * SecurePostConsumerInfo instance created with the object, so reads through ConsumerInfo and
 * through the flat properties see the same values. Extension setters normalize their input or pass
 * it through Validation.EnforceLength before storing it under a lowercase key.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Net;

namespace IxtaNia
{
    /// <summary>
    /// SecurePost is the most common use implementation, containing only consumer info and transaction info that accomodates most transaction types.
    /// Extended SecurePost classes may be created with more specific purposes for a class of transactions to implement additional transaction or 
    /// consumer information.
    /// </summary>
    internal abstract class SecurePost : SecurePostBase, ISecurePostConsumerInfo
    {
        #region Ticket Term Options

        /// <summary>
        /// Key "0090" identifies the 9-month term; the label embeds GoodyearMinAmount9 using its
        /// default ToString formatting, so the label changes whenever that setting changes.
        /// </summary>
        public static ComboBoxKeyValuePair<string, string> GetBrimera9TicketTerms()
        {
            return new ComboBoxKeyValuePair<string, string>("0090", "9 Months No Interest ($" + DalvoNo.Settings.GoodyearMinAmount9.ToString() + " min)");
        }

        public static ComboBoxKeyValuePair<string, string> GetBrimera12TicketTerms()
        {
            return new ComboBoxKeyValuePair<string, string>("0012", "12 Months No Interest ($" + DalvoNo.Settings.GoodyearMinAmount12.ToString() + " min)");
        }

        /// <summary>
        /// This uses the same "0012" key as GetBrimera12TicketTerms, but its label shows the
        /// BigOTiresMinAmount12 setting. The two entries cannot be told apart by key alone.
        /// </summary>
        public static ComboBoxKeyValuePair<string, string> GetServiceCentral12TicketTerms()
        {
            return new ComboBoxKeyValuePair<string, string>("0012", "12 Months No Interest ($" + DalvoNo.Settings.BigOTiresMinAmount12.ToString() + " min)");
        }

        /// <summary>
        /// Builds a new array on each call with four entries in a fixed order: revolve, 6 months, 9
        /// months and the Brimera 12-month entry. The ServiceCentral 12-month entry is not
        /// included, and the 6-month minimum is fixed text rather than a setting.
        /// </summary>
        public static Object[] GetTicketTermOptions()
        {
            return new Object[] { new ComboBoxKeyValuePair<string, string>("0001", "Revolve Sale"),
                new ComboBoxKeyValuePair<string, string>("0060", "6 Months No Interest ($250 min)"), GetBrimera9TicketTerms(), GetBrimera12TicketTerms() }; 
        }

        #endregion

        
        protected string m_sAmount = String.Empty;
        public string Amount
        {
            get { return m_sAmount; }
            // A null or empty value skips validation and is stored as is, which clears the amount.
            // Otherwise the value must parse as a decimal greater than zero: "0" throws
            // ArgumentOutOfRangeException and "abc" throws ArgumentException, leaving the previous
            // amount in place. "12.5" is stored as the original string, not reformatted.
            set 
            {
                if (!String.IsNullOrEmpty(value))
                {
                    decimal amt;
                    // decimal.TryParse without a format provider uses the current culture, so the
                    // accepted decimal separator depends on the thread's culture.
                    if (decimal.TryParse(value, out amt))
                    {
                        if (amt <= 0)
                            throw new ArgumentOutOfRangeException("Invalid Amount '" + value + "' - must be greater than 0");
                    }
                    else
                        throw new ArgumentException("Invalid Amount '" + value + "' - must be a numeric value");
                }
                m_sAmount = value;
            }
        } 

        protected string m_sMerchantOrderNumber = String.Empty;
        /// <summary>
        /// The order number goes through EnforceLength with a limit of 64 before it is stored.
        /// </summary>
        public string MerchantOrderNumber { get { return m_sMerchantOrderNumber; } set { m_sMerchantOrderNumber = Validation.EnforceLength(value, 64); } }

        /// <summary>
        /// Created once per instance; ConsumerInfo has no setter and returns this same object, and
        /// every flat consumer property below reads and writes it.
        /// </summary>
        internal SecurePostConsumerInfo m_ConsumerInfo = new SecurePostConsumerInfo();
        /// <summary>
        /// Readonly.
        /// </summary>
        public SecurePostConsumerInfo ConsumerInfo { get { return m_ConsumerInfo;} }

       
        /// <summary>
        /// These properties add no checks of their own; any validation of consumer fields happens
        /// inside SecurePostConsumerInfo.
        /// </summary>
        public string CompanyName { get { return m_ConsumerInfo.CompanyName; } set { m_ConsumerInfo.CompanyName = value; } }
        public string FirstName { get { return m_ConsumerInfo.FirstName; } set { m_ConsumerInfo.FirstName = value; } }
        public string LastName { get { return m_ConsumerInfo.LastName; } set { m_ConsumerInfo.LastName = value; } }
        public string BillAddr1 { get { return m_ConsumerInfo.BillAddr1; } set { m_ConsumerInfo.BillAddr1 = value; } }
        public string BillAddr2 { get { return m_ConsumerInfo.BillAddr2; } set { m_ConsumerInfo.BillAddr2 = value; } }
        public string BillCity { get { return m_ConsumerInfo.BillCity; } set { m_ConsumerInfo.BillCity = value; } }
        public string BillState { get { return m_ConsumerInfo.BillState; } set { m_ConsumerInfo.BillState = value; } }
        public string BillZip { get { return m_ConsumerInfo.BillZip; } set { m_ConsumerInfo.BillZip = value; } }
        public string BillCountry { get { return m_ConsumerInfo.BillCountry; } set { m_ConsumerInfo.BillCountry = value; } }
        public string ShipAddr1 { get { return m_ConsumerInfo.ShipAddr1; } set { m_ConsumerInfo.ShipAddr1 = value; } }
        public string ShipAddr2 { get { return m_ConsumerInfo.ShipAddr2; } set { m_ConsumerInfo.ShipAddr2 = value; } }
        public string ShipCity { get { return m_ConsumerInfo.ShipCity; } set { m_ConsumerInfo.ShipCity = value; } }
        public string ShipState { get { return m_ConsumerInfo.ShipState; } set { m_ConsumerInfo.ShipState = value; } }
        public string ShipZip { get { return m_ConsumerInfo.ShipZip; } set { m_ConsumerInfo.ShipZip = value; } }
        public string ShipCountry { get { return m_ConsumerInfo.ShipCountry; } set { m_ConsumerInfo.ShipCountry = value; } }
        public string Phone { get { return m_ConsumerInfo.Phone; } set { m_ConsumerInfo.Phone = value; } }
        public string Email { get { return m_ConsumerInfo.Email; } set { m_ConsumerInfo.Email = value; } }
        public string DLNum { get { return m_ConsumerInfo.DLNum; } set { m_ConsumerInfo.DLNum = value; } }
        public string DLNumState { get { return m_ConsumerInfo.DLNumState; } set { m_ConsumerInfo.DLNumState = value; } }
        /// <summary>
        /// DOB and the three DateOfBirth string parts are forwarded independently, and any link
        /// between them is kept by SecurePostConsumerInfo.
        /// </summary>
        public DateTime DOB { get { return m_ConsumerInfo.DOB; } set { m_ConsumerInfo.DOB = value; } }
        public string DateOfBirthYear { get { return m_ConsumerInfo.DateOfBirthYear; } set { m_ConsumerInfo.DateOfBirthYear = value; } }
        public string DateOfBirthMonth { get { return m_ConsumerInfo.DateOfBirthMonth; } set { m_ConsumerInfo.DateOfBirthMonth = value; } }
        public string DateOfBirthDay { get { return m_ConsumerInfo.DateOfBirthDay; } set { m_ConsumerInfo.DateOfBirthDay = value; } }
        public string SSNum { get { return m_ConsumerInfo.SSNum; } set { m_ConsumerInfo.SSNum = value; } }
        public string IPAddress { get { return m_ConsumerInfo.IPAddress; } set { m_ConsumerInfo.IPAddress = value; } }
        public string Memo { get { return m_ConsumerInfo.Memo; } set { m_ConsumerInfo.Memo = value; } }

        public SecurePost() : base() { }
        /// <summary>
        /// Passes the identifiers, PIN and URL unchanged to SecurePostBase.
        /// </summary>
        public SecurePost(string sATSID, string sGALVEFENSubID, string sMerchantPIN, string sUrl) : base(sATSID, sGALVEFENSubID, sMerchantPIN, sUrl) { }
    }

    /// <summary>
    /// Auto Rental specific SecurePostExtension.  The number of possible parameters for this extension is fixed (no custom parameters allowed).
    /// </summary>
    internal class SecurePostAutoRentalInfo : SecurePostExtension, ISecurePostAutoRentalInfo
    {
        /// <summary>
        /// Each property is declared with new, so it hides an inherited member of the same name,
        /// and code holding a SecurePostExtension reference reaches the base member rather than
        /// these setters.
        /// </summary>
        new public string RentalAgreementNum { get { return this["rentalagreementnum"]; } set { this["rentalagreementnum"] = Validation.EnforceLength(value, 25); } }
        /// <summary>
        /// The key is cleared first, then set only when the value parses as a positive decimal,
        /// formatted to two places: "45.5" becomes "45.50", while "0", "-3" or "abc" leave it
        /// empty. Unlike Amount, bad input never throws.
        /// </summary>
        new public string RentalRate { get { return this["rentalrate"]; } set { decimal rAmt = 0; this["rentalrate"] = String.Empty; if (decimal.TryParse(value, out rAmt) && rAmt > 0) { this["rentalrate"] = rAmt.ToString("0.00"); } } }
        /// <summary>
        /// Only the exact string "1" is kept; "0", "Y" or null are all stored as an empty string.
        /// </summary>
        new public string NoShowOrProgInd { get { return this["noshoworprogind"]; } set { this["noshoworprogind"] = value == "1" ? "1" : String.Empty; } }
        /// <summary>
        /// Extra charges are stored unchanged, with no length limit or numeric check.
        /// </summary>
        new public string ExtraCharges { get { return this["extracharges"]; } set { this["extracharges"] = value; } }
        /// <summary>
        /// Both rental dates are limited to 8 characters by EnforceLength.
        /// </summary>
        new public string RentalDate { get { return this["rentaldate"]; } set { this["rentaldate"] = Validation.EnforceLength(value, 8); } }
        new public string RentalReturnDate { get { return this["rentalreturndate"]; } set { this["rentalreturndate"] = Validation.EnforceLength(value, 8); } }
        new public string RenterName { get { return this["rentername"]; } set { this["rentername"] = Validation.EnforceLength(value, 64); } }
        new public string RentalReturnCity { get { return this["rentalreturncity"]; } set { this["rentalreturncity"] = Validation.EnforceLength(value, 64); } }
        new public string RentalReturnStateCountry { get { return this["rentalreturnstatecountry"]; } set { this["rentalreturnstatecountry"] = Validation.EnforceLength(value, 64); } }
        new public string RentalReturnLocationID { get { return this["rentalreturnlocationid"]; } set { this["rentalreturnlocationid"] = Validation.EnforceLength(value, 10); } }

        public SecurePostAutoRentalInfo() : base() { }

        /// <summary>
        /// Gives the copy its own new dictionary, then copies the ten known fields through the
        /// setters, so each value is normalized again. For example, a RentalRate of "45.50" parses
        /// and stays "45.50". Only these ten keys are copied.
        /// </summary>
        public SecurePostAutoRentalInfo(SecurePostAutoRentalInfo o) : this()
        {
            // This assignment must come before the property copies, because every setter below
            // writes into _properties.
            _properties = new System.Collections.Generic.Dictionary<string, string>();
            this.RentalAgreementNum = o.RentalAgreementNum;
            this.RentalRate = o.RentalRate;
            this.NoShowOrProgInd = o.NoShowOrProgInd;
            this.ExtraCharges = o.ExtraCharges;
            this.RentalDate = o.RentalDate;
            this.RentalReturnDate = o.RentalReturnDate;
            this.RenterName = o.RenterName;
            this.RentalReturnCity = o.RentalReturnCity;
            this.RentalReturnStateCountry = o.RentalReturnStateCountry;
            this.RentalReturnLocationID = o.RentalReturnLocationID;
        }
    }

    /// <summary>
    /// Auto Repair specific SecurePostExtension.  The number of possible parameters for this extension is fixed (no custom parameters allowed).
    /// </summary>
    internal class SecurePostAutoRepairInfo : SecurePostExtension, ISecurePostAutoRepairInfo
    {
        /// <summary>
        /// All five repair fields share a 25-character limit applied by EnforceLength; no format
        /// check is made on VIN or Odometer here.
        /// </summary>
        new public string VIN { get { return this["vin"]; } set { this["vin"] = Validation.EnforceLength(value, 25); } }
        new public string Odometer { get { return this["odometer"]; } set { this["odometer"] = Validation.EnforceLength(value, 25); } }
        new public string WorkOrder { get { return this["workorder"]; } set { this["workorder"] = Validation.EnforceLength(value, 25); } }
        new public string Unit { get { return this["unit"]; } set { this["unit"] = Validation.EnforceLength(value, 25); } }
        new public string RepairCode { get { return this["repaircode"]; } set { this["repaircode"] = Validation.EnforceLength(value, 25); } }

        /// <summary>
        /// Unlike the rental class, no copy constructor is declared here, so copying repair info is
        /// left to callers.
        /// </summary>
        public SecurePostAutoRepairInfo() : base() { }
    }

}
