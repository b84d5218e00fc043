/*
 * Carries an applicant's details for a credit application as plain auto-properties, with nested
 * address and photo ID blocks. Three integer codes are range-checked in their setters. An
 * out-of-range value is logged and dropped, so the field keeps its earlier value, which is 0 on a
 * new object. CoApplicant reuses the same shape unchanged.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class Applicant
    {
        public string accountStatus { get; set; }
        public string firstName { get; set; }
        public string middleName { get; set; }
        public string lastName { get; set; }
        public string suffix { get; set; }
        public string dob { get; set; }
        public double annualGrossIncome { get; set; }
        public double annualNetIncome { get; set; }
        public string companyPhone { get; set; }
        public string employerName { get; set; }
        public string employerPhone { get; set; }
        public string employerPhoneExt { get; set; }
        public string email { get; set; }
        
        int _incomeSource;
        public int incomeSource 
        {
            get { return this._incomeSource; }
            set
            {
                // Only 0 through 4 are stored. For example, setting 7 logs "Invalid
                // IncomeSource:7" and keeps the current value, so the caller gets no exception or
                // error back.
                if (value >= 0 && value <= 4)
                    this._incomeSource = value;
                else 
                    Logger.Log("Invalid IncomeSource:" + value.ToString());
            }
        }

        public string issuer { get; set; }
        public string lastPayDay { get; set; }
        public bool married { get; set; }
        public bool liveInSpouse { get; set; }

        int _methodOfPayment;
        public int methodOfPayment 
        { 
            get { return this._methodOfPayment; }
            set
            {
                // This range is narrower than the other two codes: only 0 through 3. A value of 4
                // is logged and ignored here, although incomeSource and payFrequency accept it.
                if (value >= 0 && value <= 3)
                    this._methodOfPayment = value;
                else
                    Logger.Log("Invalid MethodOfPayment:" + value.ToString());
            }
        }

        public string mobilePhone { get; set; }
        public double monthlyGrossIncome { get; set; }
        public double monthlyHousingCost { get; set; }
        public double monthlyNetIncome { get; set; }
        public string nextPayday { get; set; }
        int _payFrequency;
        public int payFrequency 
        {
            get { return this._payFrequency; }
            set
            {
                // Same 0 to 4 rule as incomeSource. A rejected value never reaches the field, so
                // the property still reads as the last valid value.
                if (value >= 0 && value <= 4)
                    this._payFrequency = value;
                else
                    Logger.Log("Invalid PayFrequency:" + value.ToString());
            }
        }
        public string phone { get; set; }
        public string primaryID { get; set; }
        public string rentOrOwn { get; set; }
        public string secondaryID { get; set; }
        public string secondaryExp { get; set; }
        public string spouseName { get; set; }
        public string spouseRentOrOwn { get; set; }
        public bool useEmailForAllComms { get; set; }
        public string workPhone { get; set; }
        public int yearsAtAddress { get; set; }
        public Address address { get; set; }
        public PhotoID photoID { get; set; }
        public PreviousAddress previousAddress { get; set; }
        public MailingAddress mailingAddress { get; set; }
        public BillingAddress billingAddress { get; set; }
        public SpouseAddress spouseAddress { get; set; }

        public Applicant() { }
    }

    /// <summary>
    /// Adds nothing to Applicant, so a co-applicant has exactly the same fields and range checks.
    /// </summary>
    internal class CoApplicant : Applicant
    {

    }
}
