/*
 * Holds one open loan application read from a Record element and offers display text built from
 * it. The constructor copies the child elements it knows into the properties. AnyPhone,
 * FullAddressText and Lender derive their text from those stored fields each time they are read.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace IxtaNia
{
    internal class LoanOpenApplication
    {
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string ConfirmationNumber { get; set; }
        /// <summary>
        /// Set to the construction time and replaced only when a createddate element parses, so a
        /// missing or unreadable date shows when the record was loaded.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public string AuthNet { get; set; }

        public string AcctName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string MobilePhone { get; set; }

        /// <summary>
        /// Uses Phone, falling back to MobilePhone only when Phone is null or empty. A number that
        /// Validation.ValidatePhone accepts comes back in its formatted form, and one it rejects is
        /// returned as stored. With neither phone present, the result is MobilePhone's null or
        /// empty value.
        /// </summary>
        public string AnyPhone
        {
            get
            {
                string AnyPhone = this.Phone;

                if (string.IsNullOrEmpty(AnyPhone))
                    AnyPhone = this.MobilePhone;

                if (!string.IsNullOrEmpty(AnyPhone))
                {
                    string strFormattedPhone;
                    if (Validation.ValidatePhone(AnyPhone, out strFormattedPhone))
                        AnyPhone = strFormattedPhone;
                }
                return AnyPhone;
            }
        }
        /// <summary>
        /// Builds two lines: Address1, plus ", Address2" when present, then "City, State Zip", or
        /// "State Zip" without a city. Example: A1, A2, C, S, Z gives "A1, A2" then "C, S Z". A
        /// null Address1 starts the first line empty.
        /// </summary>
        public string FullAddressText
        {
            get
            {
                StringBuilder sb = new StringBuilder(this.Address1);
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
        /// Maps the authnet code to its description from CreditAppTypes.CreditAppDescriptions, else
        /// returns the code itself, which may be null.
        /// </summary>
        public string Lender
        {
            get
            {
                // ContainsKey throws on a null key, so a record without an authnet element skips
                // the lookup.
                if (AuthNet != null && CreditAppTypes.CreditAppDescriptions.ContainsKey(AuthNet))
                {
                    return CreditAppTypes.CreditAppDescriptions[AuthNet];
                }
                else
                {
                    return AuthNet;
                }
            }
        }

        /// <summary>
        /// A null node or one not named Record leaves every property null except CreatedDate. Names
        /// match case-sensitively, only direct children are read, unknown elements are ignored, and
        /// a repeated element keeps its last value.
        /// </summary>
        public LoanOpenApplication(XmlNode node)
        {
            CreatedDate = DateTime.Now;

            if (node != null && node.Name == "Record")
            {
                foreach (XmlNode item in node.ChildNodes)
                {
                    string elementName = item.Name;
                    switch (elementName)
                    {
                        case "acctname":
                            this.AcctName = item.InnerText;
                            break;

                        case "address1":
                            this.Address1 = item.InnerText;
                            break;

                        case "address2":
                            this.Address2 = item.InnerText;
                            break;

                        case "authnet":
                            this.AuthNet = item.InnerText;
                            break;

                        case "city":
                            this.City = item.InnerText;
                            break;

                        case "confirmationnumber":
                            this.ConfirmationNumber = item.InnerText;
                            break;

                        case "createddate":
                            DateTime createdDate = DateTime.MinValue;
                            // DateTime.TryParse uses the current culture, so the same text can
                            // parse differently on machines with other date settings.
                            if (DateTime.TryParse(item.InnerText, out createdDate))
                            {
                                this.CreatedDate = createdDate;
                            }
                            break;

                        case "email":
                            this.Email = item.InnerText;
                            break;

                        case "mobilephone":
                            this.MobilePhone = item.InnerText;
                            break;

                        case "orderkeyid":
                            this.OrderId = item.InnerText;
                            break;

                        case "phone":
                            this.Phone = item.InnerText;
                            break;

                        case "transhistorykeyid":
                            this.TransactionId = item.InnerText;
                            break;

                        case "state":
                            this.State = item.InnerText;
                            break;

                        case "zip":
                            this.Zip = item.InnerText;
                            break;

                        default:
                            break;
                    }
                }
            }
        }
    }
}
