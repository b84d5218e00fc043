/*
 * Holds recurring billing settings: a decimal amount, an integer cycle and limit, a create flag
 * and an unparsed start date.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class Recurring
    {
        public decimal amount { get; set; }
        public int billingCycle { get; set; }
        public int billMax { get; set; }
        public bool create { get; set; }
        public string startDate { get; set; }

        public Recurring() { }
    }
}
