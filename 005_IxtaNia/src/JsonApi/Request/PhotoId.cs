/*
 * Holds photo ID details as four plain strings; expiration is not parsed.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class PhotoID
    {
        public string expiration { get; set; }
        public string number { get; set; }
        public string type { get; set; }
        public string state { get; set; }
    }
}
