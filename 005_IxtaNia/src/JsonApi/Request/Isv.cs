/*
 * Holds four identifying strings for a request, with no logic or checks.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class Isv
    {
        public string key { get; set; }
        public string version { get; set; }
        public string user { get; set; }
        public string nameOfStation { get; set; }

        public Isv() { }
    }
}
