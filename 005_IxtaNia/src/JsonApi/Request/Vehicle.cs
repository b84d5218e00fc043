/*
 * Holds one vehicle's details for a request, with year and odometerReading nullable so that unset
 * values stay null instead of reading as zero.
 */
namespace IxtaNia.JsonApi.Request
{
    class Vehicle
    {
        public string vin { get; set; }
        public int? year { get; set; }
        public string make { get; set; }
        public string model { get; set; }
        public int? odometerReading { get; set; }
        public string licenseNumber { get; set; }
        public string licenseState { get; set; }
    }
}
