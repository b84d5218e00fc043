/*
 * Holds fleet card data as plain strings, including number-like fields such as odometerReading, so
 * nothing here parses or range-checks them.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class FleetCard
    {
        public string departmentNumber { get; set; }
        public string driverID { get; set; }
        public string fleetRC { get; set; }
        public string idNumber { get; set; }
        public string jobNumber { get; set; }
        public string miscNumericData { get; set; }
        public string odometerReading { get; set; }
        public string purchaseDevSequencenumber { get; set; }
        public string vehicleID { get; set; }
    }
}
