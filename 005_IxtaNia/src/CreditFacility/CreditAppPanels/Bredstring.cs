/*
 * Holds fourteen string values as a data contract; each is serialized under its own property name,
 * since no DataMember sets a Name.
 */
using System.Runtime.Serialization;
using System.Net.Http;
using System.Runtime.Serialization.Json;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    [DataContract]
    class Bredstring
    {
        /// <summary>
        /// No member sets IsRequired, so input lacking any of these keys deserializes with that
        /// property left null instead of failing.
        /// </summary>
        [DataMember]
        public string prequalresults_accept { get; set; }
        [DataMember]
        public string prequalresults_instantcredit { get; set; }
        [DataMember]
        public string prequalresults_prequalcontinue { get; set; }
        [DataMember]
        public string prequalresults_decline { get; set; }
        [DataMember]
        public string prequalresults_continue { get; set; }
        [DataMember]
        public string prequalresults_approval { get; set; }
        [DataMember]
        public string prequalresults_existing { get; set; }
        [DataMember]
        public string prequalresults_pendingpinpad { get; set; }
        [DataMember]
        public string prequalresults_pendingassociate { get; set; }
        [DataMember]
        public string prequaleconsent { get; set; }
        [DataMember]
        public string prequalinfo { get; set; }
        [DataMember]
        public string prequaltc { get; set; }
        [DataMember]
        public string prequalconfirmation { get; set; }
        /// <summary>
        /// No Order is given on any member, so data contract serializers write them alphabetically,
        /// not in this declared order.
        /// </summary>
        [DataMember]
        public string email_preappend { get; set; }
    }
}
