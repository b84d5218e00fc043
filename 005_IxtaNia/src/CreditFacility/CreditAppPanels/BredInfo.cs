/*
 * Data contract pairing a numeric status and message with a nested Bredstring info object, keyed
 * by property names.
 */
using System.Runtime.Serialization;
using System.Net.Http;
using System.Runtime.Serialization.Json;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    [DataContract]
    class BredInfo
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public Bredstring info { get; set; }
    }
}
