/*
 * Collects open loan applications from Record nodes into a dictionary keyed by TransactionId and
 * turns one back into an ApplicationSearchResultRecord on request.
 */
using System.Collections.Generic;
using System.Xml;

namespace IxtaNia
{
    internal class LoanOpenApplications : Dictionary<string, LoanOpenApplication>
    {
        public LoanOpenApplications(XmlNodeList nodes)
        {
            if (nodes != null && nodes.Count > 0)
            {
                foreach (XmlNode item in nodes)
                {
                    LoanOpenApplication app = new LoanOpenApplication(item);
                    // Assigning through the indexer lets a repeated TransactionId replace the
                    // earlier record. A record with no transhistorykeyid has a null key, which the
                    // dictionary rejects by throwing.
                    base[app.TransactionId] = app;
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown ID; a null ID throws from ContainsKey.
        /// </summary>
        public ApplicationSearchResultRecord GetApplicationSearchRecord(string transactionId)
        {
            ApplicationSearchResultRecord retVal = null;
            if (this.ContainsKey(transactionId))
            {
                retVal = new ApplicationSearchResultRecord(this[transactionId]);
            }
            return retVal;
        }
    }
}
