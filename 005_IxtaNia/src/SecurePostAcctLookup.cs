/*
 * Builds account-lookup and stored-value balance-inquiry requests and sends them through the
 * SecurePost base class. Each request method resets the parameters with an action name, adds its
 * fields, then returns the bool from MakeWebRequest, so calls don't share fields. Both swiped
 * inquiries read ContactlessFlag, so set it before calling them.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System;
using System.Web;
using System.Web.UI;
using System.Net.Http;

namespace IxtaNia {
    class SecurePostAcctLookup : SecurePost {

        public String ContactlessFlag { set; get; }

        /// <summary>
        /// Takes all four connection values from QuataTra.Parameters.
        /// </summary>
        public SecurePostAcctLookup() : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL) {
        }

        public SecurePostAcctLookup(String acctId, String subId, String merchantPin, String url) : base(acctId, subId, merchantPin, url) {
        }
        public static String ParseExpiration (String expIn) {
            DateTime dt;
            String result = null;
            // Two-digit years are widened with the current century; for example, in 2025 "3/27"
            // becomes "3/2027".
            if (Regex.IsMatch(expIn, @"^\d\d?/\d\d$")) { // m/yy or mm/yy allowed
                String[] parts = expIn.Split('/');
                expIn = parts[0] + "/" + DateTime.Today.Year.ToString().Substring(0, 2) + parts[1];
            }
            if (DateTime.TryParse(expIn, out dt)) {
                // Three slash-separated parts mean a full date, so the day is kept; otherwise only
                // month and year are returned.
                if (expIn.Split('/').Length > 2) {
                    result = dt.ToString("MM/dd/yyyy");
                }
                else {
                    result = dt.ToString("MM/yyyy");
                }
            }
            // Stays null when the input does not parse as a date.
            return result;
        }
        public bool AccountLookup(String ccType, String ssn, String zip) {
            InitPostParams("account_lookup");

            // The full card-type name is turned into its code before it is posted.
            ccType = GetCCTypeCodeFromFullName(ccType);

            AddPostParam("cctype", ccType);
            AddPostParam("ci_ssnum", ssn);
            AddPostParam("ci_billzip", zip);

            return MakeWebRequest();
        }

        public bool BalanceInquiry(String ccNum) {

            InitPostParams("sv_balanceinquiry");
            AddPostParam("ccnum", ccNum);
            return MakeWebRequest();
        }

        public bool SwipedBalanceInquiry(String swipeData) {
            InitPostParams("sv_balanceinquiry");
            AddPostParam("swipedata", swipeData);
            AddPostParam("contactlessflag", ContactlessFlag);
            return MakeWebRequest();
        }
        /// <summary>
        /// The reader type is sent as its decimal string.
        /// </summary>
        public bool SwipedBalanceInquiry(String encryptedSwipeData, int encryptedReaderType) {
            InitPostParams("sv_balanceinquiry");
            AddPostParam("encryptedswipedata", encryptedSwipeData);
            AddPostParam("encryptedreadertype", encryptedReaderType.ToString());
            AddPostParam("contactlessflag", ContactlessFlag);
            return MakeWebRequest();
        }
    }
}
