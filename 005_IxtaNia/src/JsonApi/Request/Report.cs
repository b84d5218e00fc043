/*
 * Holds a report action and its date range as unparsed strings.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class Report
    {
        public string actionType { get; set; }
        public string date { get; set; }
        public string endDate { get; set; }
    }
}
