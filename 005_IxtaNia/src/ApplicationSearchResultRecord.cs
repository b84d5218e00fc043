/*
 * Holds one row of applicant search data. Four constructors fill it: from a "Record" XML element,
 * from bare order, transaction and AuthNet identifiers, from a SecurePostCreditApp, or from a
 * LoanOpenApplication. Only FinalLoanAmount can be set after construction; every other property
 * has a private setter. FullAddressText and FullAddressLine format the stored address as two lines
 * or one line for display.
 */
using System;
using System.Linq;
using System.Xml;

namespace IxtaNia
{
    class ApplicationSearchResultRecord
    {
        public string AuthNet { get; private set; }
        public string OrderId { get; private set; }
        public string TransactionId { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public DateTime CreatedDate { get; private set; }
        public string Address1 { get; private set; }
        public string Address2 { get; private set; }
        public string City { get; private set; }
        public string State { get; private set; }
        public string Zip { get; private set; }
        public string Email { get; private set; }

        public decimal FinalLoanAmount { get; set; }

        /// <summary>
        /// Gives two lines: Address1, then ", Address2" when present, then a line break, then
        /// "City, State Zip". When City is empty the second line is "State Zip" instead.
        /// </summary>
        public string FullAddressText
        {
            get
            {
                // A null Address1 gives an empty StringBuilder, so a missing street still formats
                // without throwing.
                var sb = new System.Text.StringBuilder(this.Address1);
                if (!string.IsNullOrEmpty(this.Address2))
                {
                    sb.Append(", ").Append(this.Address2);
                }

                sb.AppendLine();
                if (!string.IsNullOrEmpty(this.City))
                {
                    sb.AppendFormat("{0}, {1} {2}", this.City, this.State, this.Zip);
                }
                else
                {
                    sb.AppendFormat("{0} {1}", this.State, this.Zip);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Unlike FullAddressText, this always writes the city segment. An empty City gives ", ,
        /// State Zip" after the street.
        /// </summary>
        public string FullAddressLine
        {
            get
            {
                var sb = new System.Text.StringBuilder(this.Address1);
                if (!string.IsNullOrEmpty(this.Address2))
                {
                    sb.Append(", ").Append(this.Address2);
                }

                sb.AppendFormat(", {0}, {1} {2}", this.City, this.State, this.Zip);

                return sb.ToString();
            }
        }

        /// <summary>
        /// Only child elements whose names match these lowercase cases exactly are read, and any
        /// other children are ignored. A null node, or one not named "Record", leaves every string
        /// null and CreatedDate at DateTime.MinValue. A repeated child overwrites the earlier
        /// value.
        /// </summary>
        public ApplicationSearchResultRecord(XmlNode node)
        {
            if (node != null && node.Name == "Record")
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    var field = child.Name;
                    switch (field)
                    {
                        case "authnet":
                            this.AuthNet = child.InnerText;
                            break;
                        case "createddate":
                            // TryParse uses the current culture. If createddate cannot be parsed,
                            // CreatedDate becomes the current local time rather than MinValue.
                            var temp = DateTime.MinValue;
                            if (DateTime.TryParse(child.InnerText, out temp))
                            {
                                this.CreatedDate = temp;
                            }
                            else
                            {
                                this.CreatedDate = DateTime.Now;
                            }
                            break;
                        case "email":
                            this.Email = child.InnerText;
                            break;
                        case "firstname":
                            this.FirstName = child.InnerText;
                            break;
                        case "lastname":
                            this.LastName = child.InnerText;
                            break;
                        case "orderkeyid":
                            this.OrderId = child.InnerText;
                            break;
                        case "residenceaddress1":
                            this.Address1 = child.InnerText;
                            break;
                        case "residenceaddress2":
                            this.Address2 = child.InnerText;
                            break;
                        case "residencecity":
                            this.City = child.InnerText;
                            break;
                        case "residencestate":
                            this.State = child.InnerText;
                            break;
                        case "residencezipcode":
                            this.Zip = child.InnerText;
                            break;
                        case "transhistorykeyid":
                            this.TransactionId = child.InnerText;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the three identifiers; names, address, email and CreatedDate keep their
        /// defaults. FullAddressText then returns just a line break followed by a single space,
        /// because the empty City branch formats two nulls.
        /// </summary>
        public ApplicationSearchResultRecord(string orderId, string transactionId, string authNet)
        {
            this.OrderId = orderId;
            this.TransactionId = transactionId;
            this.AuthNet = authNet;
        }

        /// <summary>
        /// AuthNet is picked from the runtime type of app among the four listed types. Any other
        /// type leaves AuthNet null. CreatedDate is stamped with the current time, not taken from
        /// app. A null app skips every type check and then throws on app.FirstName.
        /// </summary>
        public ApplicationSearchResultRecord(SecurePostCreditApp app, string orderId, string transactionId)
        {
            if (app is QUASADEX.SecurePostQuasadexCreditApp)
            {
                this.AuthNet = "CFSS";
            }
            else if (app is JalnoLio.SecurePostFenvetoCreditApp)
            {
                this.AuthNet = "AMFF";
            }
            else if (app is GardaTro.SecurePostGardaTroCreditApp)
            {
                this.AuthNet = "EZPY";
            }
            else if (app is Ralnetra.SecurePostRalnetraCreditApp)
            {
                this.AuthNet = "ACMA";
            }

            this.TransactionId = transactionId;
            this.OrderId = orderId;
            this.FirstName = app.FirstName;
            this.LastName = app.LastName;
            this.CreatedDate = DateTime.Now;
            this.Address1 = app.Address1;
            this.Address2 = app.Address2;
            this.City = app.City;
            this.State = app.State;
            this.Zip = app.Zip;
            this.Email = app.Email;
        }

        /// <summary>
        /// AcctName is split into first and last names by Validation.SplitName. Every other field,
        /// including CreatedDate, is copied straight from app.
        /// </summary>
        public ApplicationSearchResultRecord(LoanOpenApplication app)
        {
            string firstName, lastName;
            Validation.SplitName(app.AcctName, out firstName, out lastName);

            this.AuthNet = app.AuthNet;
            this.TransactionId = app.TransactionId;
            this.OrderId = app.OrderId;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.CreatedDate = app.CreatedDate;
            this.Address1 = app.Address1;
            this.Address2 = app.Address2;
            this.City = app.City;
            this.State = app.State;
            this.Zip = app.Zip;
            this.Email = app.Email;
        }
    }
}
