/*
 * Holds contact details for a credit application. Every field except dob lives in the inherited
 * ResponseBase store under a key equal to its property name, including the lower-case "lastname".
 * dob is an ordinary auto-property outside that store.
 */
using response = IxtaNia.JsonApi.Response;

namespace IxtaNia.JsonApi.Request
{
    internal class Contact : response.ResponseBase
    {
        public string dob { get; set; }
        public string firstName { get { return PropertyGet<string>("firstName"); } set { PropertySet("firstName", value); } }
        public string lastname { get { return PropertyGet<string>("lastname"); } set { PropertySet("lastname", value); } }
        public string email { get { return PropertyGet<string>("email"); } set { PropertySet("email", value); } }
        public string businessPhone { get { return PropertyGet<string>("businessPhone"); } set { PropertySet("businessPhone", value); } }
        public string mobilePhone { get { return PropertyGet<string>("mobilePhone"); } set { PropertySet("mobilePhone", value); } }
        public string phone { get { return PropertyGet<string>("phone"); } set { PropertySet("phone", value); } }
    }
}
