/*
 * Reuses every Invoice field and the line item list unchanged.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class DeclinedServices : Invoice
    {
        public DeclinedServices() { }
    }
}
