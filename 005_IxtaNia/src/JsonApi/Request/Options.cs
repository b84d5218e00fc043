/*
 * Holds request switches and signature prompt text as independent plain properties, with nothing
 * tying one setting to another. A new instance has every flag false and every string null.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class Options
    {
        public bool acknowledgeVerbalAuth { get; set; }
        public bool centerScreen { get; set; }
        public bool exitOnCancelledSwipe { get; set; }
        public bool exitOnDecline { get; set; }
        public bool lockParameters { get; set; }
        public bool processImmediate { get; set; }
        public bool requireSignature { get; set; }
        public string sigAnnotation1 { get; set; }
        public string sigAnnotation2 { get; set; }
        public string sigAnnotation3 { get; set; }
        public string sigAnnotation4 { get; set; }
        public bool signatureOptional { get; set; }
        public string signaturePrompt { get; set; }
        public string tier1CreditApp { get; set; }
        public bool tokenize { get; set; }
    }
}
