/*
 * Holds a repair order number, an image string, and line items that start empty.
 */
using System.Collections.Generic;

namespace IxtaNia.JsonApi.Request
{
    internal class RepairOrder
    {
        public string roNumber { get; set; }
        public string image { get; set; }
        public List<LineItems> lineItems = new List<LineItems>();
    }
}
