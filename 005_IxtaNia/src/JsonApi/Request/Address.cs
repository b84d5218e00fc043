/*
 * Holds a postal address whose five fields live in the inherited ResponseBase store, keyed by
 * their property names. The same type serves request data and the nested address blocks of a
 * reply.
 */
using response = IxtaNia.JsonApi.Response;

namespace IxtaNia.JsonApi.Request
{
    internal class Address : response.ResponseBase
    {

        public string address1 { get { return PropertyGet<string>("address1"); } set { PropertySet("address1", value); } }
        public string address2 { get { return PropertyGet<string>("address2"); } set { PropertySet("address2", value); } }
        public string city { get { return PropertyGet<string>("city"); } set { PropertySet("city", value); } }
        public string state { get { return PropertyGet<string>("state"); } set { PropertySet("state", value); } }
        public string zip { get { return PropertyGet<string>("zip"); } set { PropertySet("zip", value); } }

        public Address() { }
    }
}
