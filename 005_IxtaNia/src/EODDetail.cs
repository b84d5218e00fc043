/*
 * Holds one transaction record as plain public string fields, with no parsing or checks.
 */
namespace IxtaNia
{
    class EODDetail
    {
        public string description;
        public string accountName;
        public string transType;
        public string date;
        public string last4;
        public string orderNum;
        public string transId;
        public string merchantOrderNum;
        public string transResult;
        /// <summary>
        /// The amount stays text, so callers must parse it before any arithmetic.
        /// </summary>
        public string amount;
        public string authCode;
    }
}
