/*
 * Holds image return settings: encoding, format, and a resize flag with target height and width.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class ReturnImage
    {
        public string encoding { get; set; }
        public string format { get; set; }
        public bool resize { get; set; }
        public int height { get; set; }
        public int width { get; set; }
    }
}
